/*
 * Derives per-entry layout offsets inside the shared working-storage byte block from textual
 * settings and a 14-byte header. _MF_PERFORM_346_18 drives the process: 346_33 first parses size
 * and flag settings, 346_34 then reads the header and its entry count zs, and 346_35 runs once for
 * each entry. The order matters because 346_35 reads aao, zs and the flags at 13957 and 13962 that
 * the earlier steps set. 346_28 forwards a message through mfjs1500, and 346_239 fills a 22-byte
 * date, day and time area.
 */
using System;

using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
public partial class EXTSM : IObjectControl
{
	/// <summary>
	/// Returns false only when the status check still fails after the 346_41 to 346_43 retry.
	/// Otherwise it returns true, including when 346_36 returns true and all layout work is
	/// skipped.
	/// </summary>
	private bool _MF_PERFORM_346_35(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		Alphanumeric.InitBlock(_MF_WSBLOCK, 5336, 0, 98);
		Alphanumeric.InitBlock(_MF_WSBLOCK, 5440, 0, 7936);
		Comp5.Store32bit(-1, _MF_WSBLOCK, 5484);
		if (!_MF_PERFORM_346_36(ref _MF_LCDATA)) {
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 5336, _MF_LITBLOCK, 0, 4);
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 5340, _MF_LITBLOCK, 0, 4);
			Buffer.BlockCopy(_MF_WSBLOCK, 5368, _MF_WSBLOCK, 5380, 4);
			Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 5380, 4) + 13), _MF_WSBLOCK, 5380);
			Buffer.BlockCopy(_MF_WSBLOCK, 5380, _MF_WSBLOCK, 5412, 4);
			Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 5412, 4) - 8), _MF_WSBLOCK, 5412);
			_MF_WSBLOCK[5432] = 0;
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 5480, _MF_LITBLOCK, 0, 4);
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 5372, _MF_LITBLOCK, 0, 4);
			// 346_37 runs when the size at 5248 is within 4096 + aao, or when the 0x20 bit that
			// 346_34 copies from 5276 into 1047 is set.
			if (((Comp5.Load32bitU(_MF_WSBLOCK, 5248, 4) <= (4096L + aao))) || _MF_WSBLOCK[1047] != 0) {
				_MF_PERFORM_346_37(ref _MF_LCDATA);
			}
			Buffer.BlockCopy(_MF_WSBLOCK, 5248, _MF_WSBLOCK, 5376, 4);
			// The difference d = 5248 - 5372 picks the mode in 5432. When d is 0, the mode is 1 if
			// the value at 267060 is nonzero, else 2 with 13962 cleared. A d up to 1024 gives 1,
			// and a larger d gives 1 only when 13957 is set and d <= aao. acg() can still force
			// the mode back to 0.
			Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 5376, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 5372, 4)), _MF_WSBLOCK, 5376);
			uint _MF_SWITCH_0 = Comp5.Load32bitU(_MF_WSBLOCK, 5376, 4);
			if (_MF_SWITCH_0 == 0) {
				if (Comp5.Load64bitU(_MF_WSBLOCK, 267060, 8) != 0) {
					_MF_WSBLOCK[5432] = 1;
				}
				else {
					_MF_WSBLOCK[5432] = 2;
					_MF_WSBLOCK[13962] = 0;
				}
			}
			else if (_MF_SWITCH_0 <= 1024) {
				_MF_WSBLOCK[5432] = 1;
			}
			else if ((_MF_WSBLOCK[13957] == 1) && Comp5.Load32bitU(_MF_WSBLOCK, 5376, 4) <= aao) {
				_MF_WSBLOCK[5432] = 1;
			}
			if (acg()) {
				_MF_WSBLOCK[5432] = 0;
			}
			// 1053 follows 13962 but is forced on by a nonzero 5275. When 1053 is set, 5380 grows
			// by 4 before 5416 and 5420 snapshot it.
			_MF_WSBLOCK[1053] = _MF_WSBLOCK[13962];
			if (_MF_WSBLOCK[5275] == 0) {
				if (_MF_WSBLOCK[5272] != 0) {
					_MF_PERFORM_346_38(ref _MF_LCDATA);
				}
			}
			else {
				_MF_WSBLOCK[1053] = 1;
			}
			if (_MF_WSBLOCK[1053] != 0) {
				Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 5380, 4) + 4), _MF_WSBLOCK, 5380);
			}
			Buffer.BlockCopy(_MF_WSBLOCK, 5380, _MF_WSBLOCK, 5416, 4);
			Buffer.BlockCopy(_MF_WSBLOCK, 5380, _MF_WSBLOCK, 5420, 4);
			// A nonzero mode with 13962 set makes 5376 the size plus 1/128 of it when the size is
			// above 128, then adds 1. So 1000 gives 1000 + 7 + 1 = 1008, and 100 gives 101.
			if (_MF_WSBLOCK[13962] != 0) {
				if (_MF_WSBLOCK[5432] == 0) {
					_MF_PERFORM_346_39(ref _MF_LCDATA);
				}
				else {
					Buffer.BlockCopy(_MF_WSBLOCK, 5248, _MF_WSBLOCK, 5376, 4);
					if (Comp5.Load32bitU(_MF_WSBLOCK, 5248, 4) > 128) {
						Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 5376, 4) / 128), _MF_WSBLOCK, 5376);
						Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 5376, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 5248, 4)), _MF_WSBLOCK, 5376);
					}
					Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 5376, 4) + 1), _MF_WSBLOCK, 5376);
					Alphanumeric.CopyBlock(_MF_WSBLOCK, 5372, _MF_LITBLOCK, 0, 4);
				}
			}
			// Mode 0 adds 8 to 5380, adds 4 more (recorded at 5424) when 5272 exceeds 1, and
			// re-snapshots 5420. Mode 1 adds 5376, and mode 2 adds nothing.
			uint _MF_SWITCH_1 = _MF_WSBLOCK[5432];
			if (_MF_SWITCH_1 == 0) {
				Alphanumeric.CopyBlock(_MF_WSBLOCK, 5376, _MF_LITBLOCK, 0, 4);
				Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 5380, 4) + 8), _MF_WSBLOCK, 5380);
				if (_MF_WSBLOCK[5272] > 1) {
					Buffer.BlockCopy(_MF_WSBLOCK, 5380, _MF_WSBLOCK, 5424, 4);
					Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 5380, 4) + 4), _MF_WSBLOCK, 5380);
				}
				Buffer.BlockCopy(_MF_WSBLOCK, 5380, _MF_WSBLOCK, 5420, 4);
			}
			else if (_MF_SWITCH_1 == 1) {
				Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 5380, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 5376, 4)), _MF_WSBLOCK, 5380);
			}
			// 5380 began at base 5368 + 13, so 5388 holds its total growth. With base 100, 1053
			// clear, mode 1 and 5376 = 500, 5380 reaches 613, giving 5384 = 600, 5388 = 500, 5404
			// = 0, 5408 = 100, 5392 = 601, 5396 = 609 and 5400 = 101.
			Buffer.BlockCopy(_MF_WSBLOCK, 5380, _MF_WSBLOCK, 5384, 4);
			Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 5384, 4) - 13), _MF_WSBLOCK, 5384);
			Buffer.BlockCopy(_MF_WSBLOCK, 5384, _MF_WSBLOCK, 5388, 4);
			Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 5388, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 5368, 4)), _MF_WSBLOCK, 5388);
			Buffer.BlockCopy(_MF_WSBLOCK, 5420, _MF_WSBLOCK, 5404, 4);
			Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 5404, 4) - 13), _MF_WSBLOCK, 5404);
			Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 5404, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 5368, 4)), _MF_WSBLOCK, 5404);
			Buffer.BlockCopy(_MF_WSBLOCK, 5368, _MF_WSBLOCK, 5408, 4);
			Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 5408, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 5404, 4)), _MF_WSBLOCK, 5408);
			Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 5384, 4) + 1), _MF_WSBLOCK, 5392);
			Buffer.BlockCopy(_MF_WSBLOCK, 5392, _MF_WSBLOCK, 5396, 4);
			Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 5396, 4) + 8), _MF_WSBLOCK, 5396);
			Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 5368, 4) + 1), _MF_WSBLOCK, 5400);
			_MF_PERFORM_346_40(ref _MF_LCDATA);
			// The check passes when the code at 13476 differs from the literal at offset 6 and
			// 346_14 returns true. On failure, 692 is set to 128 and the check is retried once.
			if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 13476, _MF_LITBLOCK, 6, 2) == 0 || !_MF_PERFORM_346_14(ref _MF_LCDATA)) {
				_MF_PERFORM_346_41(ref _MF_LCDATA);
				_MF_PERFORM_346_42(ref _MF_LCDATA);
				Comp5.Store32bit(128, _MF_WSBLOCK, 692);
				_MF_PERFORM_346_43(ref _MF_LCDATA);
				if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 13476, _MF_LITBLOCK, 6, 2) == 0 || !_MF_PERFORM_346_14(ref _MF_LCDATA)) {
					if (zs > 1) {
						_MF_PERFORM_346_44(ref _MF_LCDATA);
						_MF_PERFORM_346_45(ref _MF_LCDATA);
					}
					return false;
				}
			}
		}
		return true;
	}
	
	/// <summary>
	/// Scales the number parsed by 346_49 into a 64-bit count at 632 according to its terminating
	/// byte. K or k multiplies by 1024, M or m by 1048576, and G or g by 1073741824; a space or any
	/// other byte leaves it unscaled, so 64M gives 67108864.
	/// </summary>
	private void _MF_PERFORM_346_46(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		_MF_PERFORM_346_49(ref _MF_LCDATA);
		Comp5.Store64bit(Comp5.Load32bitU(_MF_WSBLOCK, 676, 4), _MF_WSBLOCK, 632);
		byte _MF_SWITCH_0 = _MF_WSBLOCK[719];
		if (_MF_SWITCH_0 == 32) {
		}
		else if (_MF_SWITCH_0 == 75) {
			Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_WSBLOCK, 632, 8) * 1024), _MF_WSBLOCK, 632);
		}
		else if (_MF_SWITCH_0 == 107) {
			Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_WSBLOCK, 632, 8) * 1024), _MF_WSBLOCK, 632);
		}
		else if (_MF_SWITCH_0 == 77) {
			Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_WSBLOCK, 632, 8) * 1048576), _MF_WSBLOCK, 632);
		}
		else if (_MF_SWITCH_0 == 109) {
			Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_WSBLOCK, 632, 8) * 1048576), _MF_WSBLOCK, 632);
		}
		else if (_MF_SWITCH_0 == 71) {
			Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_WSBLOCK, 632, 8) * 1073741824), _MF_WSBLOCK, 632);
		}
		else if (_MF_SWITCH_0 == 103) {
			Comp5.Store64bit(((long)Comp5.Load64bitU(_MF_WSBLOCK, 632, 8) * 1073741824), _MF_WSBLOCK, 632);
		}
	}
	
	/// <summary>
	/// Each setting is read by placing a literal in the 32-byte field at 284552 before parsing. The
	/// first value sets 13920: 0 becomes 1048576, anything under 65536 is raised to 65536 with code
	/// 236, and anything above 4294967295 becomes all ones with code 237. Each code is stored at
	/// 14160 before 346_47 runs.
	/// </summary>
	private void _MF_PERFORM_346_33(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 82, _MF_WSBLOCK, 284552, 9, 32);
		_MF_PERFORM_346_46(ref _MF_LCDATA);
		ulong _MF_SWITCH_0 = Comp5.Load64bitU(_MF_WSBLOCK, 632, 8);
		if (_MF_SWITCH_0 == 0) {
			Comp5.Store32bit(1048576, _MF_WSBLOCK, 13920);
		}
		else if (_MF_SWITCH_0 < 65536) {
			Comp5.Store32bit(65536, _MF_WSBLOCK, 13920);
			Comp5.Store32bit(236, _MF_WSBLOCK, 14160);
			_MF_PERFORM_346_47(ref _MF_LCDATA);
		}
		else if (_MF_SWITCH_0 > 4294967295) {
			Comp5.Store32bit(-1, _MF_WSBLOCK, 13920);
			Comp5.Store32bit(237, _MF_WSBLOCK, 14160);
			_MF_PERFORM_346_47(ref _MF_LCDATA);
		}
		else {
			Comp5.Store64bitS((long)Comp5.Load64bitU(_MF_WSBLOCK, 632, 8), _MF_WSBLOCK, 13920, 4);
		}
		_MF_WSBLOCK[631] = 1;
		Alphanumeric.CopyBlock(_MF_WSBLOCK, 13948, _MF_LITBLOCK, 0, 4);
		Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 91, _MF_WSBLOCK, 284552, 13, 32);
		_MF_PERFORM_346_46(ref _MF_LCDATA);
		// A nonzero second value is accepted only when 13920 is at least 33554432 and the value is
		// no smaller than 13920. It then goes to 13948 in 4 bytes and moves the flag from 631 to
		// 630; otherwise code 238 is raised.
		if (Comp5.Load64bitU(_MF_WSBLOCK, 632, 8) != 0) {
			if ((Comp5.Load32bitU(_MF_WSBLOCK, 13920, 4) >= 33554432) && Comp5.Load64bitU(_MF_WSBLOCK, 632, 8) >= Comp5.Load32bitU(_MF_WSBLOCK, 13920, 4)) {
				_MF_WSBLOCK[631] = 0;
				_MF_WSBLOCK[630] = 1;
				Comp5.Store64bitS((long)Comp5.Load64bitU(_MF_WSBLOCK, 632, 8), _MF_WSBLOCK, 13948, 4);
			}
			else {
				Comp5.Store32bit(238, _MF_WSBLOCK, 14160);
				_MF_PERFORM_346_47(ref _MF_LCDATA);
			}
		}
		Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 104, _MF_WSBLOCK, 284552, 10, 32);
		_MF_PERFORM_346_48(ref _MF_LCDATA);
		// A value of 1 sets 13957 and tiers aao by 13920, so 8388608 gives 28672 and anything
		// under 1048576 gives 1024. A value of 0 gives 1024, and other values leave aao unchanged.
		uint _MF_SWITCH_1 = Comp5.Load32bitU(_MF_WSBLOCK, 676, 4);
		if (_MF_SWITCH_1 == 0) {
			aao = 1024;
		}
		else if (_MF_SWITCH_1 == 1) {
			_MF_WSBLOCK[13957] = 1;
			uint _MF_SWITCH_2 = Comp5.Load32bitU(_MF_WSBLOCK, 13920, 4);
			if (_MF_SWITCH_2 >= 16777216) {
				aao = 63488;
			}
			else if (_MF_SWITCH_2 >= 8388608) {
				aao = 28672;
			}
			else if (_MF_SWITCH_2 >= 4194304) {
				aao = 12288;
			}
			else if (_MF_SWITCH_2 >= 1048576) {
				aao = 5120;
			}
			else {
				aao = 1024;
			}
		}
		Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 114, _MF_WSBLOCK, 284552, 12, 32);
		_MF_PERFORM_346_48(ref _MF_LCDATA);
		// These fields keep only the low byte, so 300 becomes 44. 13963 and 13964 default to 6
		// when that byte is 0.
		_MF_WSBLOCK[13962] = (byte)Comp5.Load32bitU(_MF_WSBLOCK, 676, 4);
		Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 126, _MF_WSBLOCK, 284552, 13, 32);
		_MF_PERFORM_346_48(ref _MF_LCDATA);
		_MF_WSBLOCK[13963] = (byte)Comp5.Load32bitU(_MF_WSBLOCK, 676, 4);
		if (_MF_WSBLOCK[13963] == 0) {
			_MF_WSBLOCK[13963] = 6;
		}
		Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 139, _MF_WSBLOCK, 284552, 15, 32);
		_MF_PERFORM_346_48(ref _MF_LCDATA);
		_MF_WSBLOCK[13964] = (byte)Comp5.Load32bitU(_MF_WSBLOCK, 676, 4);
		if (_MF_WSBLOCK[13964] == 0) {
			_MF_WSBLOCK[13964] = 6;
		}
	}
	
	/// <summary>
	/// Copies the first 14 bytes at the reference held in 5208 to 265128, keeping the array and
	/// index in _MF_LCDATA.
	/// </summary>
	private void _MF_PERFORM_346_34(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		Reference _MF_BLOCK_REF1 = Reference.GetReference((long)Comp5.Load64bitU(_MF_WSBLOCK, 5208, 8), 0, this);
		_MF_LCDATA.aco = _MF_BLOCK_REF1.Bytes;
		_MF_LCDATA.acp = _MF_BLOCK_REF1.Index;
		Buffer.BlockCopy(_MF_LCDATA.aco, _MF_LCDATA.acp, _MF_WSBLOCK, 265128, 14);
		_MF_WSBLOCK[1047] = (byte)(_MF_WSBLOCK[5276] & 32);
		// zs is the big-endian count in header bytes 6 and 7, so bytes 0x01 0x02 give 258.
		zs = ((uint)_MF_WSBLOCK[265134] << 8) + _MF_WSBLOCK[265135];
		zu = 14;
		zt = 0;
	}
	
	/// <summary>
	/// Returns true as soon as one 346_35 call returns true.
	/// </summary>
	private bool _MF_PERFORM_346_18(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		_MF_PERFORM_346_33(ref _MF_LCDATA);
		_MF_PERFORM_346_34(ref _MF_LCDATA);
		Comp5.Store64bit(0, _MF_WSBLOCK, 5280);
		// For more than one entry, the area size at 13952 is zs × 98 + zs × 7936, so 4 entries
		// need 392 + 31744 = 32136 bytes. The area is zero-filled only when the code at 13476
		// matches the literal at offset 6.
		if (zs > 1) {
			zo = zs;
			zo *= 98;
			zr = zs;
			zr *= 7936;
			Comp5.Store32bit((int)zo, _MF_WSBLOCK, 13952);
			Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 13952, 4) + zr), _MF_WSBLOCK, 13952);
			_MF_PERFORM_346_26(ref _MF_LCDATA);
			Comp5.Store64bit((long)Comp5.Load64bitU(_MF_WSBLOCK, 640, 8), _MF_WSBLOCK, 5280);
			Reference _MF_BLOCK_REF0 = Reference.GetReference((long)Comp5.Load64bitU(_MF_WSBLOCK, 640, 8), 0, this);
			_MF_LCDATA.aet = _MF_BLOCK_REF0.Bytes;
			_MF_LCDATA.aeu = _MF_BLOCK_REF0.Index;
			if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 13476, _MF_LITBLOCK, 6, 2) == 0) {
				Alphanumeric.InitBlock(_MF_LCDATA.aet, _MF_LCDATA.aeu, 0, (int)Comp5.Load32bitU(_MF_WSBLOCK, 13952, 4));
			}
		}
		// zp steps 98 bytes per entry. If no call returns true, or zs is 0, the literal at 72 goes
		// to 13992 and false is returned.
		if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 13476, _MF_LITBLOCK, 6, 2) == 0) {
			zp = 0;
			zq = 0;
			while (zq < zs) {
				if (_MF_PERFORM_346_35(ref _MF_LCDATA)) {
					return true;
				}
				zp += 98;
				zq += 1;
			}
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 13992, _MF_LITBLOCK, 72, 8);
		}
		return false;
	}
	
	/// <summary>
	/// Accumulates decimal digits as v × 10 + d into 676, reading the 20 bytes copied to 135528
	/// from the position in 692. It stops at the first byte outside ASCII 0 to 9 and leaves that
	/// byte in 719. If 676 and 692 start at zero, the text 512K leaves 512, 3 and K (75).
	/// </summary>
	private void _MF_PERFORM_346_49(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		_MF_PERFORM_346_27(ref _MF_LCDATA);
		Buffer.BlockCopy(_MF_WSBLOCK, 284584, _MF_WSBLOCK, 135528, 20);
		Alphanumeric.CopyBlock(_MF_WSBLOCK, 676, _MF_LITBLOCK, 0, 4);
		Alphanumeric.CopyBlock(_MF_WSBLOCK, 692, _MF_LITBLOCK, 0, 4);
		do {
			_MF_WSBLOCK[719] = _MF_WSBLOCK[135528 + (int)Comp5.Load32bitU(_MF_WSBLOCK, 692, 4) + 1 - 1];
			if (_MF_WSBLOCK[719] < 48 || _MF_WSBLOCK[719] > 57) {
				return;
			}
			_MF_WSBLOCK[719] = (byte)(_MF_WSBLOCK[719] - 48);
			Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 676, 4) * 10), _MF_WSBLOCK, 676);
			Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 676, 4) + _MF_WSBLOCK[719]), _MF_WSBLOCK, 676);
			Comp5.Store32bit(((int)Comp5.Load32bitU(_MF_WSBLOCK, 692, 4) + 1), _MF_WSBLOCK, 692);
		} while(true);
	}
	
	/// <summary>
	/// Any terminator other than a space resets 676 from the literal at offset 0, so a value such
	/// as 12K is dropped.
	/// </summary>
	private void _MF_PERFORM_346_48(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		_MF_PERFORM_346_49(ref _MF_LCDATA);
		if (_MF_WSBLOCK[719] != 32) {
			Alphanumeric.CopyBlock(_MF_WSBLOCK, 676, _MF_LITBLOCK, 0, 4);
		}
	}
	
	/// <summary>
	/// A value of 1 sets 13956 and 2 sets 13958; any other value leaves both clear. 13957 is
	/// cleared on every call.
	/// </summary>
	private void _MF_PERFORM_346_32(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 154, _MF_WSBLOCK, 284552, 8, 32);
		_MF_PERFORM_346_48(ref _MF_LCDATA);
		_MF_WSBLOCK[13956] = 0;
		_MF_WSBLOCK[13958] = 0;
		_MF_WSBLOCK[13957] = 0;
		uint _MF_SWITCH_0 = Comp5.Load32bitU(_MF_WSBLOCK, 676, 4);
		if (_MF_SWITCH_0 == 0) {
		}
		else if (_MF_SWITCH_0 == 1) {
			_MF_WSBLOCK[13956] = 1;
		}
		else if (_MF_SWITCH_0 == 2) {
			_MF_WSBLOCK[13958] = 1;
		}
	}
	
	/// <summary>
	/// mfjs1500 is loaded once and cached in _MF_CIPTR_4. The values at 284312 and 284316 are
	/// passed by reference alongside the 81-byte text at 284324 and are written back after the
	/// call.
	/// </summary>
	private void _MF_PERFORM_346_28(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		if (_MF_CIPTR_4 == null) {
			_MF_CIPTR_4 = Control.Load(typeof(mfjs1500).TypeHandle, this);
		}
		mfjs1500 CALLTGT_0 = (mfjs1500)_MF_CIPTR_4;
		uint _MF_ARG_0 = Comp5.Load32bitU(_MF_WSBLOCK, 284312, 4);
		uint _MF_ARG_1 = Comp5.Load32bitU(_MF_WSBLOCK, 284316, 4);
		int _MF_RRN1 = CALLTGT_0.WRITE_MESSAGE(ref _MF_ARG_0, ref _MF_ARG_1, new Reference(_MF_WSBLOCK, 284324, 81, -1744830464));
		_MF_WSBLOCK[284923] = (byte)_MF_RRN1;
		_MF_WSBLOCK[284922] = (byte)(_MF_RRN1 >>= 8);
		_MF_WSBLOCK[284921] = (byte)(_MF_RRN1 >>= 8);
		_MF_WSBLOCK[284920] = (byte)(_MF_RRN1 >>= 8);
		Comp5.Store32bit(((int)_MF_ARG_0), _MF_WSBLOCK, 284312);
		Comp5.Store32bit(((int)_MF_ARG_1), _MF_WSBLOCK, 284316);
	}
	
	private void _MF_PERFORM_346_239(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
		// 265122 takes the 4-digit value, and 265120 takes the leading 2 digits × 100, both stored
		// big-endian. So 0315 gives 315 and 300.
		int _MF_TEMP_5 = (int)Display.Load32bitU(_MF_WSBLOCK, 267116, 4);
		_MF_WSBLOCK[265123] = (byte)_MF_TEMP_5;
		_MF_WSBLOCK[265122] = (byte)(_MF_TEMP_5 >>= 8);
		int _MF_TEMP_22 = (int)Display.Load32bitU(_MF_WSBLOCK, 267116, 2);
		_MF_WSBLOCK[265121] = (byte)_MF_TEMP_22;
		_MF_WSBLOCK[265120] = (byte)(_MF_TEMP_22 >>= 8);
		int _MF_TEMP_41 = ((((_MF_WSBLOCK[265120] << 8) + _MF_WSBLOCK[265121]) * 100));
		_MF_WSBLOCK[265121] = (byte)_MF_TEMP_41;
		_MF_WSBLOCK[265120] = (byte)(_MF_TEMP_41 >>= 8);
		// The 8, 8 and 6 bytes later copied to 40656, 40664 and 40672 exactly fill these 22
		// spaces. A field equal to the repeated literal at offset 8 is replaced by the current
		// date, day or time.
		Alphanumeric.InitBlock(_MF_WSBLOCK, 40656, 32, 22);
		Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 162, _MF_WSBLOCK, 284552, 12, 32);
		_MF_PERFORM_346_27(ref _MF_LCDATA);
		Buffer.BlockCopy(_MF_WSBLOCK, 284584, _MF_WSBLOCK, 40656, 8);
		if (Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, 40656, _MF_LITBLOCK, 8, 8, 1) == 0) {
			Display.Store32bitUAlpha((uint)Date.GetDateLong(), _MF_WSBLOCK, 40656, 8, 8);
		}
		Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 174, _MF_WSBLOCK, 284552, 13, 32);
		_MF_PERFORM_346_27(ref _MF_LCDATA);
		Buffer.BlockCopy(_MF_WSBLOCK, 284584, _MF_WSBLOCK, 40664, 8);
		if (Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, 40664, _MF_LITBLOCK, 8, 8, 1) == 0) {
			Display.Store32bitUAlpha((uint)Date.GetDayLong(), _MF_WSBLOCK, 40664, 8, 7);
		}
		Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 187, _MF_WSBLOCK, 284552, 12, 32);
		_MF_PERFORM_346_27(ref _MF_LCDATA);
		Buffer.BlockCopy(_MF_WSBLOCK, 284584, _MF_WSBLOCK, 40672, 6);
		if (Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, 40672, _MF_LITBLOCK, 8, 6, 1) == 0) {
			Display.Store32bitUAlpha((uint)Date.GetTime(), _MF_WSBLOCK, 40672, 6, 8);
		}
	}
}
}
