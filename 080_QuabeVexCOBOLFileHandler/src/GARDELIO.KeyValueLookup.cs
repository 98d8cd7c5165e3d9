/*
 * Paragraph-style methods share the byte array _MF_WSBLOCK through fixed offsets and take the same
 * _MF_LCTYPE_3 by ref, so buffer pairs set in one step (apj/apk, art/aru, arh/ari, apx/apy) are
 * visible in the next. Results pass through a two-byte status at 35296, copied from _MF_LITBLOCK,
 * and a four-byte big-endian return code at 15464. 341 saves the 64-bit field at 35320, sends work
 * to 884 or 883, and puts 35320 back before returning. 395 picks 911 or 912, and 413 runs 962 only
 * while the pointer at 30168 is zero.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
namespace QuabeVex.COBOL.FileHandler
{
	public partial class GARDELIO : IObjectControl
	{
		/// <summary>
		/// Turns the 64-bit value at 30000 into a byte array and index with Reference.GetReference,
		/// and stores them in apx/apy so later steps can address that memory through the pair.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_802794_680(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SAVE_FLAT = _MF_WSBLOCK;
			Reference _MF_REF_255 = Reference.GetReference((long)Comp5.Load64bitU(_MF_SAVE_FLAT, 30000, 8), 0, ((IObjectControl)(this)));
			_MF_LCDATA.apx = _MF_REF_255.Bytes;
			_MF_LCDATA.apy = _MF_REF_255.Index;
		}
		[SpecialName]
		private void _MF_PERFORM_802794_1002(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SAVE_FLAT = _MF_WSBLOCK;
			// These four bytes are set before each call to 1003, so 1003 starts from the same
			// values each time.
			_MF_SAVE_FLAT[64350] = 3;
			_MF_SAVE_FLAT[64351] = 3;
			_MF_SAVE_FLAT[64352] = 0;
			_MF_SAVE_FLAT[64353] = 0;
			_MF_PERFORM_802794_1003(ref _MF_LCDATA);
			// The three tests run one after another on the same return code, so the code left by
			// 1004 is what the second test sees, and the third test sees the code left by the
			// second 1003 call.
			if (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_FLAT, 15464, _MF_LITBLOCK, 1089, 4) == 0)
			{
				_MF_PERFORM_802794_1004(ref _MF_LCDATA);
			}
			if (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_FLAT, 15464, _MF_LITBLOCK, 0, 4) != 0)
			{
				_MF_PERFORM_802794_1003(ref _MF_LCDATA);
			}
			if (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_FLAT, 15464, _MF_LITBLOCK, 0, 4) == 0)
			{
				qw = 1;
			}
		}
		[SpecialName]
		private void _MF_PERFORM_802794_1000(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SAVE_FLAT = _MF_WSBLOCK;
			// The size 4172 and the flag bytes copied from literal 0 are staged in working storage
			// because CBL_ALLOC_MEM reads both from there. The new pointer is written into the
			// eight-byte slot at 64316.
			Comp5.Store32bit(4172, _MF_SAVE_FLAT, 35664);
			Alphanumeric.CopyBlock(_MF_SAVE_FLAT, 35668, _MF_LITBLOCK, 0, 4);
			int _MF_TEMP_INT_0 = MemoryAPI.CBL_ALLOC_MEM(new Reference(_MF_SAVE_FLAT, 64316, 8, -1627389952), Comp5.Load32bitU(_MF_SAVE_FLAT, 35664, 4), Comp5.Load32bitU(_MF_SAVE_FLAT, 35668, 4));
			byte[] _MF_FLAT_TMP_168 = _MF_SAVE_FLAT;
			int _MF_TEMP_SHORT_168 = _MF_TEMP_INT_0;
			// Stores the int result big-endian in 15464..15467, lowest byte last; a result of
			// 0x00000102 becomes bytes 00 00 01 02. This lets CompareAlphaToAlpha test it as four
			// raw bytes.
			_MF_FLAT_TMP_168[15467] = (byte)_MF_TEMP_SHORT_168;
			_MF_FLAT_TMP_168[15466] = (byte)(_MF_TEMP_SHORT_168 = (_MF_TEMP_SHORT_168 >> 8));
			_MF_FLAT_TMP_168[15465] = (byte)(_MF_TEMP_SHORT_168 = (_MF_TEMP_SHORT_168 >> 8));
			_MF_FLAT_TMP_168[15464] = (byte)(_MF_TEMP_SHORT_168 >> 8);
			if (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_FLAT, 15464, _MF_LITBLOCK, 0, 4) == 0)
			{
				_MF_PERFORM_802794_1002(ref _MF_LCDATA);
			}
		}
		[SpecialName]
		private void _MF_PERFORM_802794_147(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SAVE_FLAT = _MF_WSBLOCK;
			// The flag at 64559 is read again after 995, so if 995 clears it, 996 is skipped.
			if (_MF_SAVE_FLAT[64559] != 0)
			{
				_MF_PERFORM_802794_995(ref _MF_LCDATA);
			}
			if (_MF_SAVE_FLAT[64559] != 0)
			{
				_MF_PERFORM_802794_996(ref _MF_LCDATA);
			}
		}
		[SpecialName]
		private void _MF_PERFORM_802794_888(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SAVE_FLAT = _MF_WSBLOCK;
			byte _MF_SWITCH_CASE_169 = _MF_SAVE_FLAT[37082];
			// Maps the code at 37082 in place: 112 becomes 64 and 128 becomes 80 (minus 48), 208
			// becomes 80 and 192 becomes 64 (minus 128). Any other value is left as it is, and
			// instead the status, 37447 and 64362 are set and 147 runs.
			if (_MF_SWITCH_CASE_169 == 112 || _MF_SWITCH_CASE_169 == 128)
			{
				_MF_SAVE_FLAT[37082] = (byte)(_MF_SAVE_FLAT[37082] - 48u);
			}
			else if (_MF_SWITCH_CASE_169 == 208 || _MF_SWITCH_CASE_169 == 192)
			{
				_MF_SAVE_FLAT[37082] = (byte)(_MF_SAVE_FLAT[37082] - 128u);
			}
			else
			{
				Alphanumeric.CopyBlock(_MF_SAVE_FLAT, 35296, _MF_LITBLOCK, 1188, 2);
				_MF_SAVE_FLAT[37447] = 6;
				_MF_SAVE_FLAT[64362] = 25;
				_MF_PERFORM_802794_147(ref _MF_LCDATA);
			}
		}
		[SpecialName]
		private void _MF_PERFORM_802794_887(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SAVE_FLAT = _MF_WSBLOCK;
			// 182 runs with tm in the position field at 35320. If 182 leaves 35298 nonzero, the
			// position goes back to tu, which 341 set from 35320 on entry.
			Comp5.Store64bit((long)tm, _MF_SAVE_FLAT, 35320);
			_MF_PERFORM_802794_182(ref _MF_LCDATA);
			if (_MF_SAVE_FLAT[35298] != 0)
			{
				Alphanumeric.CopyBlock(_MF_SAVE_FLAT, 35296, _MF_LITBLOCK, 2905, 2);
				_MF_SAVE_FLAT[37447] = 6;
				Comp5.Store64bit((long)tu, _MF_SAVE_FLAT, 35320);
			}
		}
		[SpecialName]
		private void _MF_PERFORM_802794_380(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SAVE_FLAT = _MF_WSBLOCK;
			// Zero-fills the first 64916 bytes of the eight-byte area at 35384, then reads bytes
			// 35384..35391 as a big-endian integer. The do-while adds seven more bytes after the
			// first. Only those eight bytes are read, so a value lines up when the zero count plus
			// the count copied by 886 is eight. For example, 5 zeros followed by 00 01 2C decode
			// to 300.
			Alphanumeric.InitBlock(_MF_SAVE_FLAT, 35384, (byte)0, (int)Comp5.Load32bitU(_MF_SAVE_FLAT, 64916, 4));
			int _MF_LOC_1 = 35384;
			int _MF_LOC_2 = _MF_LOC_1 + 7;
			long _MF_RES = (int)_MF_SAVE_FLAT[_MF_LOC_1];
			do
			{
				_MF_RES <<= 8;
				_MF_RES += (int)_MF_SAVE_FLAT[++_MF_LOC_1];
			}
			while (_MF_LOC_1 != _MF_LOC_2);
			// The decoded value is stored in native Comp5 form, so 886 can load it with
			// Load64bitU.
			Comp5.Store64bit(_MF_RES, _MF_SAVE_FLAT, 35368);
		}
		[SpecialName]
		private void _MF_PERFORM_802794_886(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SAVE_FLAT = _MF_WSBLOCK;
			// The +1-1 cancels, so the source is art at aru plus the offset at 64952. 64912 bytes
			// are placed right after the 64916 zero bytes that 380 writes.
			Buffer.BlockCopy(_MF_LCDATA.art, (int)_MF_LCDATA.aru + 1 - 1 + (int)Comp5.Load32bitU(_MF_SAVE_FLAT, 64952, 4), _MF_SAVE_FLAT, 35384 + (int)Comp5.Load32bitU(_MF_SAVE_FLAT, 64916, 4) + 1 - 1, (int)Comp5.Load32bitU(_MF_SAVE_FLAT, 64912, 4));
			_MF_PERFORM_802794_380(ref _MF_LCDATA);
			tm = Comp5.Load64bitU(_MF_SAVE_FLAT, 35368, 8);
		}
		[SpecialName]
		private void _MF_PERFORM_802794_884(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SAVE_FLAT = _MF_WSBLOCK;
			// The length at 37384 is copied into both 35408 and 35412 before any branch. Later
			// steps may change 35412 by clamping it, so the two copies can differ afterwards.
			_MF_PERFORM_802794_885(ref _MF_LCDATA);
			Buffer.BlockCopy(_MF_SAVE_FLAT, 37384, _MF_SAVE_FLAT, 35408, 4);
			Buffer.BlockCopy(_MF_SAVE_FLAT, 37384, _MF_SAVE_FLAT, 35412, 4);
			// Only when 37082 is 96 does this path decode a value, test it through 887, and run
			// 888 to remap 37082. 37040 is set here so that the later copy into 35408 is skipped.
			if (_MF_SAVE_FLAT[37082] == 96)
			{
				_MF_SAVE_FLAT[37040] = 1;
				_MF_PERFORM_802794_886(ref _MF_LCDATA);
				_MF_PERFORM_802794_887(ref _MF_LCDATA);
				if (_MF_SAVE_FLAT[35298] == 0)
				{
					_MF_PERFORM_802794_885(ref _MF_LCDATA);
					_MF_PERFORM_802794_888(ref _MF_LCDATA);
					to = Comp5.Load32bitU(_MF_SAVE_FLAT, 37384, 4);
				}
			}
			// The rest runs only when the first status byte is 48.
			if (_MF_SAVE_FLAT[35296] == 48)
			{
				if (_MF_SAVE_FLAT[37082] >= 64)
				{
					Buffer.BlockCopy(_MF_SAVE_FLAT, 37384, _MF_SAVE_FLAT, 35412, 4);
					// With 64990 set, the data is staged in the arh/ari buffer. qf/qe are its
					// defaults until it is regrown.
					if (_MF_SAVE_FLAT[64990] != 0)
					{
						_MF_LCDATA.ari = qf;
						_MF_LCDATA.arh = qe;
						// The buffer is regrown when the length exceeds rm or rm is zero. The new
						// rm is the length plus 8, with a floor of 4096: a length of 5000 gives
						// 5008, and a length of 100 gives 4096. The previous block at 30184 goes
						// to 174 first when rm was nonzero and qt is zero.
						if (Comp5.Load32bitU(_MF_SAVE_FLAT, 37384, 4) > rm || rm == 0)
						{
							if (rm != 0 && 0 == qt)
							{
								Comp5.Store64bit((long)Comp5.Load64bitU(_MF_SAVE_FLAT, 30184, 8), _MF_SAVE_FLAT, 35432);
								_MF_PERFORM_802794_174(ref _MF_LCDATA);
							}
							rm = Comp5.Load32bitU(_MF_SAVE_FLAT, 37384, 4);
							rm += 8u;
							if (rm < 4096)
							{
								rm = 4096;
							}
							_MF_PERFORM_802794_889(ref _MF_LCDATA);
							if (rm > 0)
							{
								// After 889, arh/ari are re-resolved from the pointer at 30184, so
								// the copy below writes into the block 889 left there.
								Reference _MF_REF_256 = Reference.GetReference((long)Comp5.Load64bitU(_MF_SAVE_FLAT, 30184, 8), 0, ((IObjectControl)(this)));
								_MF_LCDATA.arh = _MF_REF_256.Bytes;
								_MF_LCDATA.ari = _MF_REF_256.Index;
							}
						}
						Buffer.BlockCopy(_MF_LCDATA.art, (int)_MF_LCDATA.aru + 1 - 1 + (int)Comp5.Load32bitU(_MF_SAVE_FLAT, 64952, 4), _MF_LCDATA.arh, _MF_LCDATA.ari, (int)Comp5.Load32bitU(_MF_SAVE_FLAT, 37384, 4));
						// The length is also stored as 16 bits, so only its low 16 bits are kept;
						// a length of 70000 is stored as 4464.
						Comp5.Store16bit((short)Comp5.Load32bitU(_MF_SAVE_FLAT, 37384, 4), _MF_SAVE_FLAT, 35574);
						Buffer.BlockCopy(_MF_SAVE_FLAT, 37384, _MF_SAVE_FLAT, 35580, 4);
						_MF_PERFORM_802794_344(ref _MF_LCDATA);
					}
					uint _MF_CTB_0 = Comp5.Load32bitU(_MF_SAVE_FLAT, 35412, 4);
					// Clamps the length at 35412 to the upper limit at 64796, setting status 2905
					// with reason 1. Below the lower limit at 64788, and only while 64583 is zero,
					// it sets reason 2 and runs 249 when bit 0 of 37459 is set, and otherwise sets
					// status 3264.
					if (_MF_CTB_0 > Comp5.Load32bitU(_MF_SAVE_FLAT, 64796, 4))
					{
						Alphanumeric.CopyBlock(_MF_SAVE_FLAT, 35296, _MF_LITBLOCK, 2905, 2);
						_MF_SAVE_FLAT[37447] = 1;
						Buffer.BlockCopy(_MF_SAVE_FLAT, 64796, _MF_SAVE_FLAT, 35412, 4);
					}
					else if (_MF_CTB_0 < Comp5.Load32bitU(_MF_SAVE_FLAT, 64788, 4) && _MF_SAVE_FLAT[64583] == 0)
					{
						if ((_MF_SAVE_FLAT[37459] & 1) != 0)
						{
							Alphanumeric.CopyBlock(_MF_SAVE_FLAT, 35296, _MF_LITBLOCK, 2905, 2);
							_MF_SAVE_FLAT[37447] = 2;
							_MF_PERFORM_802794_249(ref _MF_LCDATA);
						}
						else
						{
							Alphanumeric.CopyBlock(_MF_SAVE_FLAT, 35296, _MF_LITBLOCK, 3264, 2);
						}
					}
					// Both branches copy the clamped length from art into the apj/apk buffer. The
					// copy happens when 65152 is 6 or when no staging buffer was used.
					if (_MF_SAVE_FLAT[65152] == 6)
					{
						Buffer.BlockCopy(_MF_LCDATA.art, (int)_MF_LCDATA.aru + 1 - 1 + (int)Comp5.Load32bitU(_MF_SAVE_FLAT, 64952, 4), _MF_LCDATA.apj, _MF_LCDATA.apk, (int)Comp5.Load32bitU(_MF_SAVE_FLAT, 35412, 4));
					}
					else if (_MF_SAVE_FLAT[64990] == 0)
					{
						Buffer.BlockCopy(_MF_LCDATA.art, (int)_MF_LCDATA.aru + 1 - 1 + (int)Comp5.Load32bitU(_MF_SAVE_FLAT, 64952, 4), _MF_LCDATA.apj, _MF_LCDATA.apk, (int)Comp5.Load32bitU(_MF_SAVE_FLAT, 35412, 4));
					}
					Buffer.BlockCopy(_MF_SAVE_FLAT, 37384, _MF_SAVE_FLAT, 35396, 4);
					// For codes 80, 128, 176 and 208, 890 may change 35396, and its result is
					// published to to. It is also copied to 35408 unless the 96 path above set
					// 37040.
					if (_MF_SAVE_FLAT[37082] == 80 || _MF_SAVE_FLAT[37082] == 128 || _MF_SAVE_FLAT[37082] == 176 || _MF_SAVE_FLAT[37082] == 208)
					{
						_MF_PERFORM_802794_890(ref _MF_LCDATA);
						to = Comp5.Load32bitU(_MF_SAVE_FLAT, 35396, 4);
						if (_MF_SAVE_FLAT[37040] == 0)
						{
							Buffer.BlockCopy(_MF_SAVE_FLAT, 35396, _MF_SAVE_FLAT, 35408, 4);
						}
					}
				}
				else if (_MF_SAVE_FLAT[64969] != 1)
				{
					// Below 64, data is copied only when 37082 is 48 and the position at 35320 is
					// nonzero and matches 64744. Otherwise status 2881 with reason 25 is set.
					if (_MF_SAVE_FLAT[37082] == 48 && Comp5.Load64bitU(_MF_SAVE_FLAT, 64744, 8) == Comp5.Load64bitU(_MF_SAVE_FLAT, 35320, 8) && Comp5.Load64bitU(_MF_SAVE_FLAT, 35320, 8) != 0)
					{
						Buffer.BlockCopy(_MF_LCDATA.art, (int)_MF_LCDATA.aru + 1 - 1 + (int)Comp5.Load32bitU(_MF_SAVE_FLAT, 64952, 4), _MF_LCDATA.apj, _MF_LCDATA.apk, (int)Comp5.Load32bitU(_MF_SAVE_FLAT, 37384, 4));
					}
					else
					{
						_MF_SAVE_FLAT[37447] = 25;
						Alphanumeric.CopyBlock(_MF_SAVE_FLAT, 35296, _MF_LITBLOCK, 2881, 2);
					}
				}
			}
		}
		[SpecialName]
		private void _MF_PERFORM_802794_332(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SAVE_FLAT = _MF_WSBLOCK;
			// Adds the 32-bit offset at 64952 to the 64-bit field at 35320. 883 undoes this after
			// 855 returns.
			Comp5.Store64bit((long)Comp5.Load64bitU(_MF_SAVE_FLAT, 35320, 8) + Comp5.Load32bitU(_MF_SAVE_FLAT, 64952, 4), _MF_SAVE_FLAT, 35320);
		}
		[SpecialName]
		private void _MF_PERFORM_802794_855(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SAVE_FLAT = _MF_WSBLOCK;
			// 631 reads the link file buffer fields, so they must point at apj/apk before it is
			// called.
			_MF_LCDATA._MF_LINK_FILEBUFFER = _MF_LCDATA.apj;
			_MF_LCDATA._MF_LNKO_FILEBUFFER = _MF_LCDATA.apk;
			_MF_PERFORM_802794_631(ref _MF_LCDATA);
		}
		[SpecialName]
		private void _MF_PERFORM_802794_883(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SAVE_FLAT = _MF_WSBLOCK;
			Buffer.BlockCopy(_MF_SAVE_FLAT, 64792, _MF_SAVE_FLAT, 35396, 4);
			_MF_SAVE_FLAT[37082] = 64;
			// && binds tighter than ||, so the literal test at 37078 applies only to the 64969 ==
			// 3 case, not to 64979 being 1 or 2.
			if (_MF_SAVE_FLAT[64979] == 1 || _MF_SAVE_FLAT[64979] == 2 || _MF_SAVE_FLAT[64969] == 3 && Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_FLAT, 37078, _MF_LITBLOCK, 3262, 2) == 0)
			{
				// 35396 is widened by 64936 only while 855 runs, then narrowed back. The later
				// compares read 64936 bytes starting at apk plus the restored 35396.
				Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_SAVE_FLAT, 35396, 4) + Comp5.Load32bitU(_MF_SAVE_FLAT, 64936, 4)), _MF_SAVE_FLAT, 35396);
				_MF_PERFORM_802794_855(ref _MF_LCDATA);
				Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_SAVE_FLAT, 35396, 4) - Comp5.Load32bitU(_MF_SAVE_FLAT, 64936, 4)), _MF_SAVE_FLAT, 35396);
				if (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_FLAT, 35296, _MF_LITBLOCK, 324, 2) == 0)
				{
					if (_MF_SAVE_FLAT[64969] == 3 && Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_FLAT, 37078, _MF_LITBLOCK, 3262, 2) == 0)
					{
						// The bytes after the data are compared with the fields at 64962, 64960
						// and 64964. A match with 64960 or 64964 overwrites them with byte 32
						// (ASCII space). A match with 64962 sets 37082 to 32.
						if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.apj, _MF_LCDATA.apk + (int)Comp5.Load32bitU(_MF_SAVE_FLAT, 35396, 4) + 1 - 1, _MF_SAVE_FLAT, 64962, (int)Comp5.Load32bitU(_MF_SAVE_FLAT, 64936, 4)) == 0)
						{
							_MF_SAVE_FLAT[37082] = 32;
						}
					}
					else if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.apj, _MF_LCDATA.apk + (int)Comp5.Load32bitU(_MF_SAVE_FLAT, 35396, 4) + 1 - 1, _MF_SAVE_FLAT, 64960, (int)Comp5.Load32bitU(_MF_SAVE_FLAT, 64936, 4)) == 0)
					{
						Alphanumeric.InitBlock(_MF_LCDATA.apj, _MF_LCDATA.apk + (int)Comp5.Load32bitU(_MF_SAVE_FLAT, 35396, 4) + 1 - 1, (byte)32, (int)Comp5.Load32bitU(_MF_SAVE_FLAT, 64936, 4));
					}
					else if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.apj, _MF_LCDATA.apk + (int)Comp5.Load32bitU(_MF_SAVE_FLAT, 35396, 4) + 1 - 1, _MF_SAVE_FLAT, 64964, (int)Comp5.Load32bitU(_MF_SAVE_FLAT, 64936, 4)) == 0)
					{
						Alphanumeric.InitBlock(_MF_LCDATA.apj, _MF_LCDATA.apk + (int)Comp5.Load32bitU(_MF_SAVE_FLAT, 35396, 4) + 1 - 1, (byte)32, (int)Comp5.Load32bitU(_MF_SAVE_FLAT, 64936, 4));
						// After blanking, only when 37039 is zero and bit 0 of 37450 is clear: bit
						// 0 of 37459 sets code 32, otherwise status 2879 is set unless 37096
						// already holds it.
						if (_MF_SAVE_FLAT[37039] == 0 && (_MF_SAVE_FLAT[37450] & 1) == 0)
						{
							if ((_MF_SAVE_FLAT[37459] & 1) == 1)
							{
								_MF_SAVE_FLAT[37082] = 32;
							}
							else if (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_FLAT, 37096, _MF_LITBLOCK, 2879, 2) != 0)
							{
								Alphanumeric.CopyBlock(_MF_SAVE_FLAT, 35296, _MF_LITBLOCK, 2879, 2);
							}
						}
					}
					else if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.apj, _MF_LCDATA.apk + (int)Comp5.Load32bitU(_MF_SAVE_FLAT, 35396, 4) + 1 - 1, _MF_SAVE_FLAT, 64962, (int)Comp5.Load32bitU(_MF_SAVE_FLAT, 64936, 4)) == 0)
					{
						// In both remaining cases status 2881 is set with reason 20 in 64362 and
						// 37447, and 365 runs. Only a 64962 match also sets 37082 to 32; otherwise
						// 37082 stays 64.
						Alphanumeric.CopyBlock(_MF_SAVE_FLAT, 35296, _MF_LITBLOCK, 2881, 2);
						_MF_SAVE_FLAT[64362] = 20;
						_MF_PERFORM_802794_365(ref _MF_LCDATA);
						_MF_SAVE_FLAT[37447] = 20;
						_MF_SAVE_FLAT[37082] = 32;
					}
					else
					{
						Alphanumeric.CopyBlock(_MF_SAVE_FLAT, 35296, _MF_LITBLOCK, 2881, 2);
						_MF_SAVE_FLAT[64362] = 20;
						_MF_PERFORM_802794_365(ref _MF_LCDATA);
						_MF_SAVE_FLAT[37447] = 20;
					}
				}
			}
			else
			{
				// The offset at 64952 is added to 35320 only around 855 and then subtracted, so
				// 35320 leaves this branch unchanged.
				_MF_PERFORM_802794_332(ref _MF_LCDATA);
				_MF_PERFORM_802794_855(ref _MF_LCDATA);
				Comp5.Store64bit((long)Comp5.Load64bitU(_MF_SAVE_FLAT, 35320, 8) - Comp5.Load32bitU(_MF_SAVE_FLAT, 64952, 4), _MF_SAVE_FLAT, 35320);
			}
			// Copies 35396 into all three length fields, so after 883 they hold the same value.
			Buffer.BlockCopy(_MF_SAVE_FLAT, 35396, _MF_SAVE_FLAT, 37384, 4);
			Buffer.BlockCopy(_MF_SAVE_FLAT, 35396, _MF_SAVE_FLAT, 35412, 4);
			Buffer.BlockCopy(_MF_SAVE_FLAT, 35396, _MF_SAVE_FLAT, 35408, 4);
		}
		[SpecialName]
		private void _MF_PERFORM_802794_341(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SAVE_FLAT = _MF_WSBLOCK;
			// Saves 35320 in tu and at 37296. 884 and 883 move 35320, and the last line of this
			// method restores it from tu.
			tu = Comp5.Load64bitU(_MF_SAVE_FLAT, 35320, 8);
			Buffer.BlockCopy(_MF_SAVE_FLAT, 35320, _MF_SAVE_FLAT, 37296, 8);
			// 884 runs only with a nonzero offset at 64952 and at least one of 64981, 64994 or
			// 37094 set. Otherwise 883 runs.
			if (Comp5.Load32bitU(_MF_SAVE_FLAT, 64952, 4) != 0 && (_MF_SAVE_FLAT[64981] != 0 || _MF_SAVE_FLAT[64994] != 0 || _MF_SAVE_FLAT[37094] != 0))
			{
				_MF_PERFORM_802794_884(ref _MF_LCDATA);
			}
			else
			{
				_MF_PERFORM_802794_883(ref _MF_LCDATA);
			}
			// A status equal to literal 1087 is turned into status 2881 with reason 21, unless
			// 65152 is nonzero or 64969 is 1.
			if (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_FLAT, 35296, _MF_LITBLOCK, 1087, 2) == 0 && _MF_SAVE_FLAT[65152] == 0 && _MF_SAVE_FLAT[64969] != 1)
			{
				Alphanumeric.CopyBlock(_MF_SAVE_FLAT, 35296, _MF_LITBLOCK, 2881, 2);
				_MF_SAVE_FLAT[64362] = 21;
				_MF_PERFORM_802794_365(ref _MF_LCDATA);
				_MF_SAVE_FLAT[37447] = 21;
			}
			Comp5.Store64bit((long)tu, _MF_SAVE_FLAT, 35320);
		}
		[SpecialName]
		private void _MF_PERFORM_802794_912(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SAVE_FLAT = _MF_WSBLOCK;
			_MF_PERFORM_802794_275(ref _MF_LCDATA);
			// The status starts as literal 324, and the steps below can overwrite it.
			Alphanumeric.CopyBlock(_MF_SAVE_FLAT, 35296, _MF_LITBLOCK, 324, 2);
			if (_MF_SAVE_FLAT[37174] != 255)
			{
				// Sets 37039 when the 64-bit values at 29992 and 37128 match, or when 64540 is
				// zero and the 32-bit values at 37160 and 64496 match. Otherwise 713 runs.
				if (Comp5.Load64bitU(_MF_SAVE_FLAT, 29992, 8) == Comp5.Load64bitU(_MF_SAVE_FLAT, 37128, 8) || _MF_SAVE_FLAT[64540] == 0 && Comp5.Load32bitU(_MF_SAVE_FLAT, 37160, 4) == Comp5.Load32bitU(_MF_SAVE_FLAT, 64496, 4))
				{
					_MF_SAVE_FLAT[37039] = 1;
				}
				else
				{
					_MF_PERFORM_802794_713(ref _MF_LCDATA);
				}
			}
			else if (_MF_SAVE_FLAT[64971] == 1)
			{
				_MF_PERFORM_802794_911(ref _MF_LCDATA);
			}
		}
		[SpecialName]
		private void _MF_PERFORM_802794_913(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SAVE_FLAT = _MF_WSBLOCK;
			// The BSIO instance is loaded on first use and cached in _MF_CIPTR_94, so later calls
			// reuse it.
			IObjectControl _MF_CIPTR_TMP_94 = this._MF_CIPTR_94;
			if ((object)_MF_CIPTR_TMP_94 == null)
			{
				this._MF_CIPTR_94 = Control.Load(typeof(BSIO).TypeHandle, ((IObjectControl)(this)));
				_MF_CIPTR_TMP_94 = this._MF_CIPTR_94;
			}
			BSIO _MF_THIS_168 = (BSIO)(object)_MF_CIPTR_TMP_94;
			// The three References let STRIPE_TEST_RECORD_LOCK write straight into 35460, 35320
			// and 35392. The 35544 value is passed as a local uint, so it is stored back
			// explicitly after the call.
			Reference _MF_BYREFTEMP_93 = new Reference(_MF_SAVE_FLAT, 35460, 4, 168345603);
			Reference _MF_BYREFTEMP_94 = new Reference(_MF_SAVE_FLAT, 35320, 8, 185778183);
			Reference _MF_BYREFTEMP_95 = new Reference(_MF_SAVE_FLAT, 35392, 4, 185122819);
			uint _MF_BYREFTEMP_96 = Comp5.Load32bitU(_MF_SAVE_FLAT, 35544, 4);
			int _MF_TEMP_INT_2 = _MF_THIS_168.STRIPE_TEST_RECORD_LOCK(_MF_BYREFTEMP_93, _MF_BYREFTEMP_94, _MF_BYREFTEMP_95, ref _MF_BYREFTEMP_96);
			byte[] _MF_FLAT_TMP_171 = _MF_SAVE_FLAT;
			int _MF_TEMP_SHORT_171 = _MF_TEMP_INT_2;
			// The int return value is stored big-endian at 15464, in the same layout 1000 uses.
			_MF_FLAT_TMP_171[15467] = (byte)_MF_TEMP_SHORT_171;
			_MF_FLAT_TMP_171[15466] = (byte)(_MF_TEMP_SHORT_171 = (_MF_TEMP_SHORT_171 >> 8));
			_MF_FLAT_TMP_171[15465] = (byte)(_MF_TEMP_SHORT_171 = (_MF_TEMP_SHORT_171 >> 8));
			_MF_FLAT_TMP_171[15464] = (byte)(_MF_TEMP_SHORT_171 >> 8);
			Comp5.Store32bit((int)_MF_BYREFTEMP_96, _MF_SAVE_FLAT, 35544);
		}
		[SpecialName]
		private void _MF_PERFORM_802794_911(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SAVE_FLAT = _MF_WSBLOCK;
			_MF_PERFORM_802794_910(ref _MF_LCDATA);
			// 339 runs between 910 and 913 only when 65078 is nonzero.
			if (_MF_SAVE_FLAT[65078] != 0)
			{
				_MF_PERFORM_802794_339(ref _MF_LCDATA);
			}
			_MF_PERFORM_802794_913(ref _MF_LCDATA);
			// A return code equal to literal 686 is reset to literal 0 and 37039 is set. This runs
			// before 870, so 870 sees the reset code.
			if (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_FLAT, 15464, _MF_LITBLOCK, 686, 4) == 0)
			{
				Alphanumeric.CopyBlock(_MF_SAVE_FLAT, 15464, _MF_LITBLOCK, 0, 4);
				_MF_SAVE_FLAT[37039] = 1;
			}
			_MF_PERFORM_802794_870(ref _MF_LCDATA);
		}
		[SpecialName]
		private void _MF_PERFORM_802794_395(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SAVE_FLAT = _MF_WSBLOCK;
			// 911 is called directly only when 64971 is 1 and bit 64 of 37449 is clear. With that
			// bit set, 912 can still reach 911 when 37174 is 255.
			if (_MF_SAVE_FLAT[64971] == 1 && (_MF_SAVE_FLAT[37449] & 64) == 0)
			{
				_MF_PERFORM_802794_911(ref _MF_LCDATA);
			}
			else
			{
				_MF_PERFORM_802794_912(ref _MF_LCDATA);
			}
		}
		[SpecialName]
		private void _MF_PERFORM_802794_962(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SAVE_FLAT = _MF_WSBLOCK;
			// 36 is called with 4096 in 35396. The chain walk runs only if the first status byte
			// is then 48.
			Comp5.Store32bit(4096, _MF_SAVE_FLAT, 35396);
			_MF_PERFORM_802794_36(ref _MF_LCDATA);
			if (_MF_SAVE_FLAT[35296] == 48)
			{
				Comp5.Store64bit((long)Comp5.Load64bitU(_MF_SAVE_FLAT, 35432, 8), _MF_SAVE_FLAT, 37256);
				Comp5.Store32bit(1, _MF_SAVE_FLAT, 35484);
				// The counter at 35484 runs from 1 to 56, so 958 is called 56 times in the loop
				// and once more after it, 57 times in all. On each pass the pointer from 37256 is
				// passed to ChangePointer64Address with 71, handed to 958, and carried forward
				// through 37256.
				while (true)
				{
					Comp5.Store64bit((long)Comp5.Load64bitU(_MF_SAVE_FLAT, 37256, 8), _MF_SAVE_FLAT, 35424);
					if (Comp5.Load32bitU(_MF_SAVE_FLAT, 35484, 4) == 57)
					{
						break;
					}
					Comp5.Store64bit((long)Comp5.Load64bitU(_MF_SAVE_FLAT, 37256, 8), _MF_SAVE_FLAT, 37136);
					Reference.ChangePointer64Address(_MF_SAVE_FLAT, 37136, 71, 0, ((IObjectControl)(this)));
					_MF_PERFORM_802794_958(ref _MF_LCDATA);
					Comp5.Store64bit((long)Comp5.Load64bitU(_MF_SAVE_FLAT, 37136, 8), _MF_SAVE_FLAT, 37256);
					Comp5.Store32bit((int)Comp5.Load32bitU(_MF_SAVE_FLAT, 35484, 4) + 1, _MF_SAVE_FLAT, 35484);
				}
				// The final 958 call gets the old pointer at 30168, and afterwards 30168 is
				// replaced by the block pointer from 35432.
				Comp5.Store64bit((long)Comp5.Load64bitU(_MF_SAVE_FLAT, 30168, 8), _MF_SAVE_FLAT, 37136);
				_MF_PERFORM_802794_958(ref _MF_LCDATA);
				Comp5.Store64bit((long)Comp5.Load64bitU(_MF_SAVE_FLAT, 35432, 8), _MF_SAVE_FLAT, 30168);
			}
		}
		[SpecialName]
		private void _MF_PERFORM_802794_413(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] _MF_SAVE_FLAT = _MF_WSBLOCK;
			// 962 runs only when the pointer at 30168 is zero and qt is zero. A zero pointer with
			// a nonzero qt sets status 760, and a nonzero pointer sets status 324.
			if (Comp5.Load64bitU(_MF_SAVE_FLAT, 30168, 8) == 0)
			{
				if (0 == qt)
				{
					_MF_PERFORM_802794_962(ref _MF_LCDATA);
				}
				else
				{
					Alphanumeric.CopyBlock(_MF_SAVE_FLAT, 35296, _MF_LITBLOCK, 760, 2);
				}
			}
			else
			{
				Alphanumeric.CopyBlock(_MF_SAVE_FLAT, 35296, _MF_LITBLOCK, 324, 2);
			}
		}
	}
}
