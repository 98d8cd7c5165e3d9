/*
 * Builds and updates a caller's control area from the shared byte array _MF_WSBLOCK. Every field
 * in that array sits at a fixed offset, and numbers are read and written through the Comp5
 * helpers. The _MF_PERFORM_802794_* methods call one another in chains and share state only
 * through that array, the literal array _MF_LITBLOCK and the _MF_LCDATA struct, whose apf array at
 * offset apg receives packed output. Many steps run only while the first byte of the two-byte code
 * at 35296 is 48. A step that copies another literal into that code ends the rest of its chain, so
 * the order of calls and the test after each one matter.
 */
using System;
using System.Runtime.CompilerServices;

namespace QuabeVex.COBOL.FileHandler
{
	using Program;

	public partial class GARDELIO : IObjectControl
	{
		/// <summary>
		/// Packs working-storage values into the caller's area at apf[apg...]. Numbers are written
		/// most significant byte first and truncated to the width of the target field. Some fields
		/// are written only when flags at 37456, 37426 and 37081 select them, and 37078 is compared
		/// against literal 600.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_30(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_LSBLOCK = _MF_WSBLOCK;
			// These two bytes go in raw with no reordering, and _MF_PERFORM_802794_8 copies the
			// same bytes on its other path.
			Buffer.BlockCopy(_MF_LSBLOCK, 37422, _MF_LCDATA.apf, _MF_LCDATA.apg, 2);
			uint _MF_LSWORK1 = (uint)(Comp5.Load32bitU(_MF_LSBLOCK, 37388, 4));
			byte[] _MF_LSDEST = _MF_LCDATA.apf;
			int _MF_LSOFFSET = _MF_LCDATA.apg + 55;
			byte[] _MF_LSWORK = _MF_LSDEST;
			int _MF_LSSTART = _MF_LSOFFSET + 2;
			uint _MF_LSTEMP = _MF_LSWORK1;
			// Walks backwards from offset+2 and stores the low byte on each pass, so only the low
			// two bytes survive. For example, 0x00012345 gives apf[apg+55]=0x23 and
			// apf[apg+56]=0x45, and the 0x01 is lost.
			while (true)
			{
				_MF_LSSTART -= 1;
				int _MF_LSSTART1 = _MF_LSSTART;
				uint _MF_LSCWORK = _MF_LSTEMP;
				_MF_LSTEMP = _MF_LSTEMP >> 8;
				_MF_LSWORK[_MF_LSSTART] = (byte)_MF_LSCWORK;
				if (_MF_LSSTART != _MF_LSOFFSET)
				{
					continue;
				}
				break;
			}
			// The 64-bit value is cast to uint, so only its low 32 bits reach the four bytes at
			// apg+50..53.
			_MF_LSWORK1 = (uint)(Comp5.Load64bitU(_MF_LSBLOCK, 37304, 8));
			byte[] _MF_LSDEST1 = _MF_LCDATA.apf;
			int _MF_LSOFFSET1 = _MF_LCDATA.apg + 50;
			byte[] _MF_LSWORK2 = _MF_LSDEST1;
			int _MF_LSSTART2 = _MF_LSOFFSET1 + 4;
			uint _MF_LSTEMP1 = _MF_LSWORK1;
			while (true)
			{
				_MF_LSSTART2 -= 1;
				int _MF_LSSTART3 = _MF_LSSTART2;
				uint _MF_LSCWORK1 = _MF_LSTEMP1;
				_MF_LSTEMP1 = _MF_LSTEMP1 >> 8;
				_MF_LSWORK2[_MF_LSSTART3] = (byte)_MF_LSCWORK1;
				if (_MF_LSSTART2 != _MF_LSOFFSET1)
				{
					continue;
				}
				break;
			}
			// When 37456 is zero, the low 32 bits of 37296 go to apg+95..98. Otherwise all eight
			// bytes go to apg+13..20. 37296 is filled by _MF_PERFORM_802794_693.
			if (_MF_LSBLOCK[37456] == 0)
			{
				_MF_LSWORK1 = (uint)(Comp5.Load64bitU(_MF_LSBLOCK, 37296, 8));
				byte[] _MF_LSDEST2 = _MF_LCDATA.apf;
				int _MF_LSOFFSET2 = _MF_LCDATA.apg + 95;
				byte[] _MF_LSWORK3 = _MF_LSDEST2;
				int _MF_LSSTART4 = _MF_LSOFFSET2 + 4;
				uint _MF_LSTEMP2 = _MF_LSWORK1;
				while (true)
				{
					_MF_LSSTART4 -= 1;
					int _MF_LSSTART5 = _MF_LSSTART4;
					uint _MF_LSCWORK2 = _MF_LSTEMP2;
					_MF_LSTEMP2 = _MF_LSTEMP2 >> 8;
					_MF_LSWORK3[_MF_LSSTART5] = (byte)_MF_LSCWORK2;
					if (_MF_LSSTART4 != _MF_LSOFFSET2)
					{
						continue;
					}
					break;
				}
			}
			else
			{
				ulong _MF_LSWORK8 = Comp5.Load64bitU(_MF_LSBLOCK, 37296, 8);
				byte[] _MF_LSDEST3 = _MF_LCDATA.apf;
				int _MF_LSOFFSET3 = _MF_LCDATA.apg + 13;
				byte[] _MF_LSWORK4 = _MF_LSDEST3;
				int _MF_LSSTART6 = _MF_LSOFFSET3 + 8;
				ulong _MF_LSTEMP3 = _MF_LSWORK8;
				while (true)
				{
					_MF_LSSTART6 -= 1;
					int _MF_LSSTART7 = _MF_LSSTART6;
					ulong _MF_LSCWORK3 = _MF_LSTEMP3;
					_MF_LSTEMP3 = _MF_LSTEMP3 >> 8;
					_MF_LSWORK4[_MF_LSSTART7] = (byte)_MF_LSCWORK3;
					if (_MF_LSSTART6 != _MF_LSOFFSET3)
					{
						continue;
					}
					break;
				}
			}
			_MF_LSWORK1 = (uint)(Comp5.Load32bitU(_MF_LSBLOCK, 37396, 4));
			byte[] _MF_LSDEST4 = _MF_LCDATA.apf;
			int _MF_LSOFFSET4 = _MF_LCDATA.apg + 106;
			byte[] _MF_LSWORK5 = _MF_LSDEST4;
			int _MF_LSSTART8 = _MF_LSOFFSET4 + 4;
			uint _MF_LSTEMP4 = _MF_LSWORK1;
			while (true)
			{
				_MF_LSSTART8 -= 1;
				int _MF_LSSTART9 = _MF_LSSTART8;
				uint _MF_LSCWORK4 = _MF_LSTEMP4;
				_MF_LSTEMP4 = _MF_LSTEMP4 >> 8;
				_MF_LSWORK5[_MF_LSSTART9] = (byte)_MF_LSCWORK4;
				if (_MF_LSSTART8 != _MF_LSOFFSET4)
				{
					continue;
				}
				break;
			}
			// The two-byte values at 37410 and 37414 are used only when 37426 is 2. The second one
			// is also used only when the two bytes at apd/ape match literal 2877.
			if (_MF_LSBLOCK[37426] == 2)
			{
				_MF_LSWORK1 = (uint)(Comp5.Load32bitU(_MF_LSBLOCK, 37410, 2));
				byte[] _MF_LSDEST5 = _MF_LCDATA.apf;
				int _MF_LSOFFSET5 = _MF_LCDATA.apg + 59;
				byte[] _MF_LSWORK6 = _MF_LSDEST5;
				int _MF_LSSTART10 = _MF_LSOFFSET5 + 2;
				uint _MF_LSTEMP5 = _MF_LSWORK1;
				while (true)
				{
					_MF_LSSTART10 -= 1;
					int _MF_LSSTART11 = _MF_LSSTART10;
					uint _MF_LSCWORK5 = _MF_LSTEMP5;
					_MF_LSTEMP5 = _MF_LSTEMP5 >> 8;
					_MF_LSWORK6[_MF_LSSTART11] = (byte)_MF_LSCWORK5;
					if (_MF_LSSTART10 != _MF_LSOFFSET5)
					{
						continue;
					}
					break;
				}
				if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.apd, _MF_LCDATA.ape, _MF_LITBLOCK, 2877, 2) == 0)
				{
					_MF_LSWORK1 = (uint)(Comp5.Load32bitU(_MF_LSBLOCK, 37414, 2));
					byte[] _MF_LSDEST6 = _MF_LCDATA.apf;
					int _MF_LSOFFSET6 = _MF_LCDATA.apg + 61;
					byte[] _MF_LSWORK7 = _MF_LSDEST6;
					int _MF_LSSTART12 = _MF_LSOFFSET6 + 2;
					uint _MF_LSTEMP6 = _MF_LSWORK1;
					while (true)
					{
						_MF_LSSTART12 -= 1;
						int _MF_LSSTART13 = _MF_LSSTART12;
						uint _MF_LSCWORK6 = _MF_LSTEMP6;
						_MF_LSTEMP6 = _MF_LSTEMP6 >> 8;
						_MF_LSWORK7[_MF_LSSTART13] = (byte)_MF_LSCWORK6;
						if (_MF_LSSTART12 != _MF_LSOFFSET6)
						{
							continue;
						}
						break;
					}
				}
				_MF_LCDATA.apf[_MF_LCDATA.apg + 39] = _MF_LSBLOCK[37457];
			}
			// When 37081 is 1, the byte written to apg+13 lands after the eight-byte write above,
			// so it replaces that field's first byte when both branches run.
			if (_MF_LSBLOCK[37081] == 1 || _MF_LSBLOCK[37081] == 11)
			{
				_MF_LCDATA.apf[_MF_LCDATA.apg + 7] = _MF_LSBLOCK[37427];
				// Copies four raw bytes to apg+31..34, and the literal-0 comparison further down
				// tests exactly these bytes.
				Buffer.BlockCopy(_MF_LSBLOCK, 37392, _MF_LCDATA.apf, _MF_LCDATA.apg + 31, 4);
				_MF_LCDATA.apf[_MF_LCDATA.apg + 121] = _MF_LSBLOCK[37451];
				if (_MF_LSBLOCK[37081] == 1)
				{
					_MF_LCDATA.apf[_MF_LCDATA.apg + 13] = _MF_LSBLOCK[65152];
					_MF_LCDATA.apf[_MF_LCDATA.apg + 40] = _MF_LSBLOCK[37440];
					_MF_LCDATA.apf[_MF_LCDATA.apg + 27] = _MF_LSBLOCK[37434];
					_MF_LCDATA.apf[_MF_LCDATA.apg + 123] = _MF_LSBLOCK[37453];
					_MF_PERFORM_802794_32(ref _MF_LCDATA);
				}
			}
			if (Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 37078, _MF_LITBLOCK, 600, 2) == 0)
			{
				_MF_LCDATA.apf[_MF_LCDATA.apg + 5] = _MF_LSBLOCK[37426];
				_MF_PERFORM_802794_32(ref _MF_LCDATA);
				// Runs after _MF_PERFORM_802794_32, so any change that call makes to apg+31..34
				// decides whether apg+7 is set to 128.
				if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.apf, _MF_LCDATA.apg + 31, _MF_LITBLOCK, 0, 4) == 0)
				{
					_MF_LCDATA.apf[_MF_LCDATA.apg + 7] = 128;
				}
			}
			// Puts 37447 into bits 3 to 7 of apg+117 and keeps bits 0 to 2. The in-place multiply
			// wraps in a byte, so the restore only gives back the value modulo 32. For example, 2
			// becomes 16 and then 2 again, but 40 becomes 64 and then 8.
			_MF_LSBLOCK[37447] = (byte)(_MF_LSBLOCK[37447] * 8);
			_MF_LCDATA.apf[_MF_LCDATA.apg + 117] = (byte)(_MF_LCDATA.apf[_MF_LCDATA.apg + 117] & 7);
			_MF_LCDATA.apf[_MF_LCDATA.apg + 117] = (byte)(_MF_LCDATA.apf[_MF_LCDATA.apg + 117] | _MF_LSBLOCK[37447]);
			_MF_LSBLOCK[37447] = (byte)(_MF_LSBLOCK[37447] / 8);
		}
		/// <summary>
		/// Decides how the caller's area is filled, using xd() and rr and, when xd() is false, the
		/// byte at apg+4 (1 selects _31, anything else selects _30).
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_8(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_LSBLOCK = _MF_WSBLOCK;
			if (xd())
			{
				// When rr is zero on this path, nothing is written.
				if (0 != rr)
				{
					// Whatever apg+4 holds, the same two bytes from 37422 are copied to apg.
					if (_MF_LCDATA.apf[_MF_LCDATA.apg + 4] != 1)
					{
						Buffer.BlockCopy(_MF_LSBLOCK, 37422, _MF_LCDATA.apf, _MF_LCDATA.apg, 2);
					}
					else
					{
						Buffer.BlockCopy(_MF_LSBLOCK, 37422, _MF_LCDATA.apf, _MF_LCDATA.apg, 2);
					}
				}
			}
			else if (_MF_LCDATA.apf[_MF_LCDATA.apg + 4] != 1)
			{
				_MF_PERFORM_802794_30(ref _MF_LCDATA);
			}
			else
			{
				_MF_PERFORM_802794_31(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// Duplicates the byte at 37038 and the eight bytes at 37048 into two places each. Only
		/// when 65078 is nonzero and 64971 is 2 does it also store uf and copy a block into the
		/// caller's apv array.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_975(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_LSBLOCK = _MF_WSBLOCK;
			_MF_LSBLOCK[64547] = _MF_LSBLOCK[37038];
			_MF_LSBLOCK[64972] = _MF_LSBLOCK[37038];
			Buffer.BlockCopy(_MF_LSBLOCK, 37048, _MF_LSBLOCK, 64456, 8);
			Buffer.BlockCopy(_MF_LSBLOCK, 37048, _MF_LSBLOCK, 64760, 8);
			if (_MF_LSBLOCK[65078] != 0 && _MF_LSBLOCK[64971] == 2)
			{
				// The 64-bit store at 64464 sits directly after the eight bytes just copied to
				// 64456.
				Comp5.Store64bit((long)uf, _MF_LSBLOCK, 64464);
				if ((int)Comp5.Load32bitU(_MF_LSBLOCK, 40388, 4) != 0)
				{
					byte[] _MF_LSSRCE = _MF_LSBLOCK;
					int _MF_LSSTART = 56888;
					byte[] _MF_LSDEST = _MF_LCDATA.apv;
					int _MF_LSOFFSET = _MF_LCDATA.apw;
					// The +1 - 1 leaves the value unchanged: the copy lands at apw plus the 32-bit
					// count at 64488. A length of zero at 40388 skips the copy.
					int _MF_LSCNTR = (int)Comp5.Load32bitU(_MF_LSBLOCK, 64488, 4) + 1 - 1;
					int _MF_LSNO_OF_BYTES_TO_COPY = (int)Comp5.Load32bitU(_MF_LSBLOCK, 40388, 4);
					Buffer.BlockCopy(_MF_LSSRCE, _MF_LSSTART, _MF_LSDEST, _MF_LSOFFSET + _MF_LSCNTR, _MF_LSNO_OF_BYTES_TO_COPY);
				}
			}
		}
		/// <summary>
		/// Runs the follow-up sequence when 37095 is 1, or 37095 is 2 and 37430 is 1. It also runs
		/// when the code at 37078 falls between literal 63 and literal 61, or between literal 71
		/// and literal 69, both ends included.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_21(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_LSBLOCK = _MF_WSBLOCK;
			if (_MF_LSBLOCK[37095] == 1 || _MF_LSBLOCK[37095] == 2 && _MF_LSBLOCK[37430] == 1 || Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 37078, _MF_LITBLOCK, 61, 2) <= 0 && Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 37078, _MF_LITBLOCK, 63, 2) >= 0 || Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 37078, _MF_LITBLOCK, 69, 2) <= 0 && Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 37078, _MF_LITBLOCK, 71, 2) >= 0)
			{
				_MF_PERFORM_802794_39(ref _MF_LCDATA);
				// 37422 must hold the current code before _MF_PERFORM_802794_8, because that path
				// copies 37422 into apf[apg].
				Buffer.BlockCopy(_MF_LSBLOCK, 35296, _MF_LSBLOCK, 37422, 2);
				_MF_PERFORM_802794_8(ref _MF_LCDATA);
				Comp5.Store16bit(1, _MF_LSBLOCK, 35766);
				_MF_PERFORM_802794_972(ref _MF_LCDATA);
				_MF_LSBLOCK[37042] = 2;
			}
		}
		/// <summary>
		/// The saved code at 37096 keeps the value from before 35296 is reset to literal 324. _905
		/// and _975 run only when 64563 is zero and both 37081 checks pass. _140 runs whenever
		/// 64971 is nonzero.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_7(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_LSBLOCK = _MF_WSBLOCK;
			if (_MF_LSBLOCK[37095] != 0)
			{
				_MF_PERFORM_802794_21(ref _MF_LCDATA);
			}
			if (_MF_LSBLOCK[64971] != 0)
			{
				Buffer.BlockCopy(_MF_LSBLOCK, 35296, _MF_LSBLOCK, 37096, 2);
				Alphanumeric.CopyBlock(_MF_LSBLOCK, 35296, _MF_LITBLOCK, 324, 2);
				if (_MF_LSBLOCK[64563] == 0)
				{
					// With 37081 equal to 10, the call goes ahead only if bit 0 of 37433 is set.
					// With 37081 equal to 1, it needs the 32-bit value at 64864 to be 1 or bit 1
					// of 37448 to be clear.
					if (_MF_LSBLOCK[37081] != 10 || (_MF_LSBLOCK[37433] & 1) != 0)
					{
						if (_MF_LSBLOCK[37081] != 1 || Comp5.Load32bitU(_MF_LSBLOCK, 64864, 4) == 1 || (_MF_LSBLOCK[37448] & 2) == 0)
						{
							_MF_PERFORM_802794_905(ref _MF_LCDATA);
							_MF_PERFORM_802794_975(ref _MF_LCDATA);
						}
					}
				}
				if (Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 30036, _MF_LITBLOCK, 0, 4) != 0)
				{
					_MF_PERFORM_802794_264(ref _MF_LCDATA);
				}
				_MF_PERFORM_802794_140(ref _MF_LCDATA);
			}
			if (_MF_LSBLOCK[35634] == 128 && Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 35296, _MF_LITBLOCK, 2879, 2) == 0 && 0 == rr)
			{
				Buffer.BlockCopy(_MF_LSBLOCK, 35544, _MF_LSBLOCK, 37396, 4);
			}
			// 37081 indexes a one-byte-per-entry table at 29968, so for example 37081=5 reads byte
			// 29973. The entry's value decides whether 64551 and 64552 take 37081.
			byte[] _MF_LSBLOCK1 = _MF_LSBLOCK;
			int _MF_LSOFFSET = 29968;
			int _MF_LSSUBSCPT = _MF_LSBLOCK[37081] + 1 - 1;
			if (_MF_LSBLOCK1[_MF_LSOFFSET + _MF_LSSUBSCPT] != 0 || _MF_LSBLOCK[37454] != 0)
			{
				_MF_LSBLOCK[64551] = _MF_LSBLOCK[37081];
			}
			byte[] _MF_LSBLOCK2 = _MF_LSBLOCK;
			int _MF_LSOFFSET1 = 29968;
			int _MF_LSSUBSCPT1 = _MF_LSBLOCK[37081] + 1 - 1;
			if (_MF_LSBLOCK2[_MF_LSOFFSET1 + _MF_LSSUBSCPT1] != 2)
			{
				_MF_LSBLOCK[64552] = _MF_LSBLOCK[37081];
			}
			if (Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 35296, _MF_LITBLOCK, 2881, 2) == 0)
			{
				_MF_LSBLOCK[64992] = 1;
			}
		}
		/// <summary>
		/// Sets the code to literal 700 and 37447 to 2. _MF_PERFORM_802794_30 later packs that 2
		/// into the upper bits of apg+117.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_6(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_LSBLOCK = _MF_WSBLOCK;
			Alphanumeric.CopyBlock(_MF_LSBLOCK, 35296, _MF_LITBLOCK, 700, 2);
			_MF_LSBLOCK[37447] = 2;
		}
		[SpecialName]
		private void _MF_PERFORM_802794_5(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_LSBLOCK = _MF_WSBLOCK;
			if (Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 37078, _MF_LITBLOCK, 600, 2) == 0)
			{
				_MF_PERFORM_802794_38(ref _MF_LCDATA);
			}
			else
			{
				_MF_PERFORM_802794_6(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// First checks the 64-bit value at 37304: zero gives literal 1196, and a value above a
		/// nonzero limit at 65144 gives literal 2883. A limit of zero turns that check off.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_721(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_LSBLOCK = _MF_WSBLOCK;
			if (Comp5.Load64bitU(_MF_LSBLOCK, 37304, 8) == 0)
			{
				Alphanumeric.CopyBlock(_MF_LSBLOCK, 35296, _MF_LITBLOCK, 1196, 2);
			}
			else
			{
				_MF_PERFORM_802794_718(ref _MF_LCDATA);
				if (Comp5.Load64bitU(_MF_LSBLOCK, 65144, 8) != 0 && Comp5.Load64bitU(_MF_LSBLOCK, 37304, 8) > Comp5.Load64bitU(_MF_LSBLOCK, 65144, 8))
				{
					Alphanumeric.CopyBlock(_MF_LSBLOCK, 35296, _MF_LITBLOCK, 2883, 2);
				}
			}
			// Saves the code before _414. If the first byte is still 48 afterwards, both saved
			// bytes are put back, which undoes any change to the second byte.
			if (_MF_LSBLOCK[35296] == 48 && (_MF_LSBLOCK[37449] & 64) != 0 && _MF_LSBLOCK[64542] != 0)
			{
				Buffer.BlockCopy(_MF_LSBLOCK, 35296, _MF_LSBLOCK, 37096, 2);
				_MF_PERFORM_802794_414(ref _MF_LCDATA);
				if (_MF_LSBLOCK[35296] == 48)
				{
					Buffer.BlockCopy(_MF_LSBLOCK, 37096, _MF_LSBLOCK, 35296, 2);
				}
			}
			if (_MF_LSBLOCK[35296] == 48)
			{
				_MF_PERFORM_802794_723(ref _MF_LCDATA);
				if (_MF_LSBLOCK[35298] == 0)
				{
					Alphanumeric.CopyBlock(_MF_LSBLOCK, 35296, _MF_LITBLOCK, 366, 2);
					if (_MF_LSBLOCK[64540] == 1)
					{
						_MF_PERFORM_802794_275(ref _MF_LCDATA);
						_MF_PERFORM_802794_393(ref _MF_LCDATA);
						// After _393, a 1196 result leads to _459. Otherwise, when bit 6 of 37449
						// is set, _414 runs, and any result other than literal 2879 is replaced by
						// literal 366.
						if (Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 35296, _MF_LITBLOCK, 1196, 2) == 0)
						{
							_MF_PERFORM_802794_459(ref _MF_LCDATA);
						}
						else if ((_MF_LSBLOCK[37449] & 64) != 0)
						{
							_MF_PERFORM_802794_414(ref _MF_LCDATA);
							if (Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 35296, _MF_LITBLOCK, 2879, 2) != 0)
							{
								Alphanumeric.CopyBlock(_MF_LSBLOCK, 35296, _MF_LITBLOCK, 366, 2);
							}
						}
					}
				}
			}
			// Steps the 64-bit position at 35320 from the start at 64680 toward the target saved
			// in 35336, calling _712 once per step of the 32-bit size at 64800. For example, start
			// 100, target 400 and step 100 make three calls. The loop stops only on exact equality
			// or when the code changes.
			if (_MF_LSBLOCK[35296] == 48 && Comp5.Load64bitU(_MF_LSBLOCK, 35320, 8) > Comp5.Load64bitU(_MF_LSBLOCK, 64680, 8))
			{
				Buffer.BlockCopy(_MF_LSBLOCK, 35320, _MF_LSBLOCK, 35336, 8);
				Buffer.BlockCopy(_MF_LSBLOCK, 64680, _MF_LSBLOCK, 35320, 8);
				while (true)
				{
					if (Comp5.Load64bitU(_MF_LSBLOCK, 35320, 8) != Comp5.Load64bitU(_MF_LSBLOCK, 35336, 8) && _MF_LSBLOCK[35296] == 48)
					{
						_MF_PERFORM_802794_712(ref _MF_LCDATA);
						Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LSBLOCK, 35320, 8) + (long)Comp5.Load32bitU(_MF_LSBLOCK, 64800, 4), _MF_LSBLOCK, 35320);
						continue;
					}
					break;
				}
			}
		}
		/// <summary>
		/// Keeps the old 37304 in 35680. When the value after _722 and _706 exceeds a nonzero limit
		/// at 65144, it restores that old value and sets literal 2885.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_720(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_LSBLOCK = _MF_WSBLOCK;
			Buffer.BlockCopy(_MF_LSBLOCK, 37304, _MF_LSBLOCK, 35680, 8);
			_MF_PERFORM_802794_722(ref _MF_LCDATA);
			Buffer.BlockCopy(_MF_LSBLOCK, 64680, _MF_LSBLOCK, 35320, 8);
			_MF_PERFORM_802794_706(ref _MF_LCDATA);
			if (Comp5.Load64bitU(_MF_LSBLOCK, 65144, 8) != 0 && Comp5.Load64bitU(_MF_LSBLOCK, 37304, 8) > Comp5.Load64bitU(_MF_LSBLOCK, 65144, 8))
			{
				Buffer.BlockCopy(_MF_LSBLOCK, 35680, _MF_LSBLOCK, 37304, 8);
				Alphanumeric.CopyBlock(_MF_LSBLOCK, 35296, _MF_LITBLOCK, 2885, 2);
			}
		}
		/// <summary>
		/// Clears the eight bytes at 37120, then takes the _720 path if 64545 is zero and the _721
		/// path otherwise. The later steps run only while the code's first byte stays 48.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_719(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_LSBLOCK = _MF_WSBLOCK;
			Comp5.Store64bit(0, _MF_LSBLOCK, 37120);
			if (_MF_LSBLOCK[64545] == 0)
			{
				_MF_PERFORM_802794_720(ref _MF_LCDATA);
			}
			else
			{
				_MF_PERFORM_802794_721(ref _MF_LCDATA);
			}
			if (_MF_LSBLOCK[35296] == 48)
			{
				_MF_PERFORM_802794_716(ref _MF_LCDATA);
			}
			if (_MF_LSBLOCK[35296] == 48)
			{
				if (_MF_LSBLOCK[64971] != 0)
				{
					_MF_PERFORM_802794_424(ref _MF_LCDATA);
				}
				if (_MF_LSBLOCK[37036] == 1)
				{
					Buffer.BlockCopy(_MF_LSBLOCK, 35320, _MF_LSBLOCK, 64424, 8);
				}
				// This runs after the 37036 test and copies the same value, so with 37454 set
				// 64424 ends up holding 35320 whatever 37036 was.
				if (_MF_LSBLOCK[37454] != 0)
				{
					Buffer.BlockCopy(_MF_LSBLOCK, 35320, _MF_LSBLOCK, 64424, 8);
					_MF_LSBLOCK[64549] = 6;
				}
			}
			if (_MF_LSBLOCK[64540] == 1 && _MF_LSBLOCK[35296] == 48)
			{
				if (_MF_LSBLOCK[64971] == 1)
				{
					_MF_PERFORM_802794_394(ref _MF_LCDATA);
				}
				_MF_PERFORM_802794_447(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// Starts from literal 324. If 64585 is zero it changes the code to literal 328 and does
		/// nothing else. If 65152 is 11 it leaves 324 and does nothing else.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_685(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_LSBLOCK = _MF_WSBLOCK;
			Alphanumeric.CopyBlock(_MF_LSBLOCK, 35296, _MF_LITBLOCK, 324, 2);
			if (_MF_LSBLOCK[64585] == 0)
			{
				Alphanumeric.CopyBlock(_MF_LSBLOCK, 35296, _MF_LITBLOCK, 328, 2);
			}
			else if (_MF_LSBLOCK[65152] != 11)
			{
				if (_MF_LSBLOCK[64971] != 0)
				{
					Comp5.Store32bit(2, _MF_LSBLOCK, 37072);
					_MF_PERFORM_802794_323(ref _MF_LCDATA);
				}
				// _39 runs here even when _323 has already changed the code, and only _719 checks
				// the code afterwards.
				if (_MF_LSBLOCK[37095] != 0)
				{
					_MF_PERFORM_802794_39(ref _MF_LCDATA);
				}
				if (_MF_LSBLOCK[35296] == 48)
				{
					_MF_PERFORM_802794_719(ref _MF_LCDATA);
				}
			}
		}
		[SpecialName]
		private void _MF_PERFORM_802794_690(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_LSBLOCK = _MF_WSBLOCK;
			_MF_PERFORM_802794_703(ref _MF_LCDATA);
		}
		/// <summary>
		/// Sets literal 1208 only when 37078 differs from literal 600 and the high bit of 64544 is
		/// set. Otherwise it sets literal 324 and runs _696.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_694(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_LSBLOCK = _MF_WSBLOCK;
			if (Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 37078, _MF_LITBLOCK, 600, 2) != 0 && _MF_LSBLOCK[64544] >= 128)
			{
				Alphanumeric.CopyBlock(_MF_LSBLOCK, 35296, _MF_LITBLOCK, 1208, 2);
			}
			else
			{
				Alphanumeric.CopyBlock(_MF_LSBLOCK, 35296, _MF_LITBLOCK, 324, 2);
				_MF_PERFORM_802794_696(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// Selects which eight-byte value lands in 37296. For example, 64551 values 18 to 21 take
		/// 64440, and any other value such as 17 or 22 takes 64424. 64551 is set from 37081 by
		/// _MF_PERFORM_802794_7.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_693(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_LSBLOCK = _MF_WSBLOCK;
			if (_MF_LSBLOCK[64551] >= 18 && _MF_LSBLOCK[64551] <= 21)
			{
				Buffer.BlockCopy(_MF_LSBLOCK, 64440, _MF_LSBLOCK, 37296, 8);
			}
			else
			{
				Buffer.BlockCopy(_MF_LSBLOCK, 64424, _MF_LSBLOCK, 37296, 8);
			}
		}
		/// <summary>
		/// A zero at 37304 sets the flag at 35298 without calling _551 or _359. A raised flag with
		/// a clean code is turned into literal 1196 and cleared, so the loop in _707 does not run
		/// again for it.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_708(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_LSBLOCK = _MF_WSBLOCK;
			Alphanumeric.CopyBlock(_MF_LSBLOCK, 35296, _MF_LITBLOCK, 324, 2);
			if (Comp5.Load64bitU(_MF_LSBLOCK, 37304, 8) == 0)
			{
				_MF_LSBLOCK[35298] = 1;
			}
			else
			{
				_MF_PERFORM_802794_551(ref _MF_LCDATA);
				_MF_PERFORM_802794_359(ref _MF_LCDATA);
			}
			if (_MF_LSBLOCK[35298] != 0 && _MF_LSBLOCK[35296] == 48)
			{
				_MF_LSBLOCK[64549] = 12;
				Alphanumeric.CopyBlock(_MF_LSBLOCK, 35296, _MF_LITBLOCK, 1196, 2);
				_MF_LSBLOCK[35298] = 0;
			}
			if (_MF_LSBLOCK[35296] == 48)
			{
				Buffer.BlockCopy(_MF_LSBLOCK, 35320, _MF_LSBLOCK, 64424, 8);
				_MF_LSBLOCK[64549] = 6;
				_MF_PERFORM_802794_709(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// Repeats while 35298 is 1. The else branch clears that flag before testing the limit at
		/// 65144, so only _708 can ask for another pass there. A non-48 code after _323 leaves the
		/// loop at once.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_707(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_LSBLOCK = _MF_WSBLOCK;
			do
			{
				if (_MF_LSBLOCK[64971] != 0)
				{
					Buffer.BlockCopy(_MF_LSBLOCK, 64956, _MF_LSBLOCK, 37072, 4);
					_MF_PERFORM_802794_323(ref _MF_LCDATA);
					if (_MF_LSBLOCK[35296] != 48)
					{
						break;
					}
				}
				if (_MF_LSBLOCK[37095] != 0)
				{
					_MF_PERFORM_802794_39(ref _MF_LCDATA);
				}
				if (_MF_LSBLOCK[37455] != 0)
				{
					// Loads 35320 from 37296 before _338. Afterwards, 37082 equal to 32 turns the
					// result into literal 1196.
					Buffer.BlockCopy(_MF_LSBLOCK, 37296, _MF_LSBLOCK, 35320, 8);
					_MF_PERFORM_802794_338(ref _MF_LCDATA);
					if (_MF_LSBLOCK[37082] == 32)
					{
						Alphanumeric.CopyBlock(_MF_LSBLOCK, 35296, _MF_LITBLOCK, 1196, 2);
					}
					if (_MF_LSBLOCK[37454] != 0)
					{
						_MF_LSBLOCK[64549] = 6;
						Buffer.BlockCopy(_MF_LSBLOCK, 35320, _MF_LSBLOCK, 64424, 8);
					}
				}
				else
				{
					_MF_LSBLOCK[35298] = 0;
					if (Comp5.Load64bitU(_MF_LSBLOCK, 65144, 8) != 0 && Comp5.Load64bitU(_MF_LSBLOCK, 37304, 8) > Comp5.Load64bitU(_MF_LSBLOCK, 65144, 8))
					{
						Alphanumeric.CopyBlock(_MF_LSBLOCK, 35296, _MF_LITBLOCK, 2883, 2);
					}
					else
					{
						_MF_PERFORM_802794_708(ref _MF_LCDATA);
					}
				}
			}
			while (_MF_LSBLOCK[35298] == 1);
		}
		/// <summary>
		/// 65152 equal to 11 sets literal 1196 and stops _270, _707 and _393, but _334 at the end
		/// runs whatever the code holds.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_684(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_LSBLOCK = _MF_WSBLOCK;
			if (_MF_LSBLOCK[65152] == 11)
			{
				Alphanumeric.CopyBlock(_MF_LSBLOCK, 35296, _MF_LITBLOCK, 1196, 2);
			}
			if (_MF_LSBLOCK[35296] == 48)
			{
				_MF_PERFORM_802794_270(ref _MF_LCDATA);
			}
			if (_MF_LSBLOCK[35296] == 48)
			{
				_MF_PERFORM_802794_707(ref _MF_LCDATA);
			}
			if (_MF_LSBLOCK[64542] != 0 && _MF_LSBLOCK[35296] == 48)
			{
				_MF_PERFORM_802794_393(ref _MF_LCDATA);
			}
			_MF_PERFORM_802794_334(ref _MF_LCDATA);
		}
		/// <summary>
		/// Each later block first checks the code's first byte for 48. _702 at the end always runs.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_697(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_LSBLOCK = _MF_WSBLOCK;
			_MF_PERFORM_802794_159(ref _MF_LCDATA);
			if (_MF_LSBLOCK[35296] == 48)
			{
				if (Comp5.Load32bitU(_MF_LSBLOCK, 64864, 4) == 0)
				{
					// The 32-bit sum wraps through the int cast. For example, 64832=10 and 64868=5
					// leave 15 at 64832.
					Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LSBLOCK, 64832, 4) + Comp5.Load32bitU(_MF_LSBLOCK, 64868, 4)), _MF_LSBLOCK, 64832);
					_MF_LSBLOCK[64981] = _MF_LSBLOCK[37438];
					_MF_LSBLOCK[64982] = _MF_LSBLOCK[37438];
					if (_MF_LSBLOCK[64971] != 1)
					{
						_MF_PERFORM_802794_161(ref _MF_LCDATA);
					}
				}
				_MF_PERFORM_802794_163(ref _MF_LCDATA);
				_MF_PERFORM_802794_698(ref _MF_LCDATA);
			}
			if (_MF_LSBLOCK[35296] == 48 && Comp5.Load32bitU(_MF_LSBLOCK, 64864, 4) == 0)
			{
				if (_MF_LSBLOCK[64981] != 0)
				{
					Comp5.Store32bit(128, _MF_LSBLOCK, 64772);
				}
				_MF_PERFORM_802794_699(ref _MF_LCDATA);
				// Copies 37320 into 65144, which is the limit that _720, _721 and _707 compare
				// 37304 against.
				Buffer.BlockCopy(_MF_LSBLOCK, 37320, _MF_LSBLOCK, 65144, 8);
				Buffer.BlockCopy(_MF_LSBLOCK, 64792, _MF_LSBLOCK, 64796, 4);
				Buffer.BlockCopy(_MF_LSBLOCK, 64792, _MF_LSBLOCK, 64800, 4);
				_MF_PERFORM_802794_204(ref _MF_LCDATA);
				if (_MF_LSBLOCK[64981] != 0)
				{
					_MF_PERFORM_802794_700(ref _MF_LCDATA);
					// With 64981 set, for example 64792=100 and 64952=4, both 64800 and 64780
					// become 104 before the value at 64936 is added further down.
					Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LSBLOCK, 64800, 4) + Comp5.Load32bitU(_MF_LSBLOCK, 64952, 4)), _MF_LSBLOCK, 64800);
				}
				Buffer.BlockCopy(_MF_LSBLOCK, 64800, _MF_LSBLOCK, 64780, 4);
				_MF_PERFORM_802794_701(ref _MF_LCDATA);
				// A record sequential file (organisation 1, 64969) of fixed-length records (64981
				// clear) has no mark after its records.
				if (_MF_LSBLOCK[64969] == 1 && _MF_LSBLOCK[64981] == 0)
				{
					Alphanumeric.CopyBlock(_MF_LSBLOCK, 64936, _MF_LITBLOCK, 0, 4);
				}
				Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_LSBLOCK, 64800, 4) + Comp5.Load32bitU(_MF_LSBLOCK, 64936, 4)), _MF_LSBLOCK, 64800);
			}
			if (_MF_LSBLOCK[35296] == 48)
			{
				Buffer.BlockCopy(_MF_LSBLOCK, 64800, _MF_LSBLOCK, 35396, 4);
				_MF_PERFORM_802794_135(ref _MF_LCDATA);
			}
			if (_MF_LSBLOCK[35296] == 48)
			{
				_MF_PERFORM_802794_125(ref _MF_LCDATA);
				_MF_PERFORM_802794_126(ref _MF_LCDATA);
			}
			_MF_PERFORM_802794_702(ref _MF_LCDATA);
		}
		/// <summary>
		/// Sets 37084 from whether 37078 equals literal 490, clears 37085 and runs _116. It then
		/// repeats _697 while 64565 is set, the code equals literal 2887 and _118 leaves 35548
		/// nonzero.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_689(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_LSBLOCK = _MF_WSBLOCK;
			if (Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 37078, _MF_LITBLOCK, 490, 2) == 0)
			{
				_MF_LSBLOCK[37084] = 1;
			}
			else
			{
				_MF_LSBLOCK[37084] = 0;
			}
			_MF_LSBLOCK[37085] = 0;
			_MF_PERFORM_802794_116(ref _MF_LCDATA);
			if (_MF_LSBLOCK[35296] == 48)
			{
				while (true)
				{
					_MF_PERFORM_802794_697(ref _MF_LCDATA);
					if (_MF_LSBLOCK[64565] == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_LSBLOCK, 35296, _MF_LITBLOCK, 2887, 2) != 0)
					{
						break;
					}
					_MF_PERFORM_802794_118(ref _MF_LCDATA);
					if (_MF_LSBLOCK[35548] == 0)
					{
						break;
					}
					// Loads 37427 from 64544 before _119, and _MF_PERFORM_802794_30 copies 37427
					// into apg+7.
					_MF_LSBLOCK[37427] = _MF_LSBLOCK[64544];
					_MF_PERFORM_802794_119(ref _MF_LCDATA);
				}
			}
		}
		/// <summary>
		/// 65152 equal to 11 sets literal 324 and 64549 to 1 and does nothing else. Otherwise, bit
		/// 0 of 37433 chooses _323 over _189.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_688(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_LSBLOCK = _MF_WSBLOCK;
			if (_MF_LSBLOCK[65152] == 11)
			{
				Alphanumeric.CopyBlock(_MF_LSBLOCK, 35296, _MF_LITBLOCK, 324, 2);
				_MF_LSBLOCK[64549] = 1;
			}
			else
			{
				_MF_PERFORM_802794_270(ref _MF_LCDATA);
				if (_MF_LSBLOCK[64971] != 0 && _MF_LSBLOCK[35296] == 48)
				{
					Buffer.BlockCopy(_MF_LSBLOCK, 64956, _MF_LSBLOCK, 37072, 4);
					if ((_MF_LSBLOCK[37433] & 1) == 0)
					{
						_MF_PERFORM_802794_189(ref _MF_LCDATA);
					}
					else
					{
						_MF_PERFORM_802794_323(ref _MF_LCDATA);
					}
				}
				// _39 is called whatever the code now holds, while _284 needs a clean code.
				if (_MF_LSBLOCK[37095] != 0)
				{
					_MF_PERFORM_802794_39(ref _MF_LCDATA);
				}
				if (_MF_LSBLOCK[35296] == 48)
				{
					_MF_PERFORM_802794_284(ref _MF_LCDATA);
				}
			}
		}
	}
}
