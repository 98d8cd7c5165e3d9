/*
 * These are paragraph methods of the partial GARDELIO class, plus its cancel chain, its
 * constructor and the local-data structs those methods take by ref. The methods share state
 * through the byte array _MF_WSBLOCK and a set of class fields. Most of them test one or two flag
 * bytes at fixed offsets and then dispatch to other _MF_PERFORM_ methods. A few set flags in
 * return, and some pass a true result back up so a caller can stop early. Others compute values: a
 * trimmed length found by scanning back from the end of a field, a number built from four
 * two-digit fields, and big-endian integers read from four bytes. The constructor zeroes the
 * _MF_FIRST_TIME_ counters and allocates _MF_WSBLOCK, and _MF_CANCEL resets those counters again
 * as a nested chain.
 */
using QuabeVex.COBOL;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
	public partial class GARDELIO : IObjectControl
	{
		[System.Runtime.CompilerServices.SpecialName()]
		private void _MF_PERFORM_544361_805(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// Byte 14414 is compared with byte 64829 before the constants, so if byte 64829 holds
			// 255, 12 or 11, the first branch wins over the matching constant branch. A value
			// matching none of the tests does nothing.
			if (_MF_WSBLOCK[14414] == _MF_WSBLOCK[64829])
			{
				_MF_PERFORM_544361_811(ref _MF_LCDATA);
			}
			else
			if (_MF_WSBLOCK[14414] == 255)
			{
				_MF_PERFORM_544361_812(ref _MF_LCDATA);
			}
			else
			if (_MF_WSBLOCK[14414] == 12)
			{
				_MF_PERFORM_544361_813(ref _MF_LCDATA);
			}
			else
			if (_MF_WSBLOCK[14414] == 11)
			{
				_MF_PERFORM_544361_814(ref _MF_LCDATA);
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		private void _MF_PERFORM_544361_767(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// With byte 64466 equal to 1, sb copies byte 64465. Otherwise sb becomes 3 only when
			// ly is 1 and byte 64465 is 1, and 4 in every other case.
			if (_MF_WSBLOCK[64466] == 1)
			{
				sb = _MF_WSBLOCK[64465];
			}
			else
			{
				bool _MF_TMP_1 = false;
				if (ly == 1)
				{
					_MF_TMP_1 = _MF_WSBLOCK[64465] == 1;
				}
				if (_MF_TMP_1)
				{
					sb = 2;
					// The sum is cast back to byte, so it would wrap modulo 256. On this path byte
					// 64465 is 1, so sb ends as 2 + 1 = 3.
					sb = (byte)((uint)sb + (uint)_MF_WSBLOCK[64465]);
				}
				else
				{
					sb = 4;
				}
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		private void _MF_PERFORM_544361_186(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// Byte 64839 is set to 1 only when byte 64431 is 0 and ud is 3. In every other case it
			// is left as it was, not cleared.
			bool _MF_TMP_2 = false;
			if (_MF_WSBLOCK[64431] == 0)
			{
				_MF_TMP_2 = ud == 3;
			}
			if (_MF_TMP_2)
			{
				_MF_WSBLOCK[64839] = 1;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		private void _MF_PERFORM_544361_759(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// rc is already 1 while _MF_PERFORM_544361_457 runs, and qt is incremented only after
			// that call returns.
			rc = 1;
			_MF_PERFORM_544361_457(ref _MF_LCDATA);
			qt = qt + 1;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		private void _MF_PERFORM_544361_215(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// Selector 2 writes the date and time at offsets 53 and 59 past avx, and selector 1
			// writes nothing. Any other value writes them at offsets 22 and 28. In each pair the
			// 6-digit date is followed directly by the 8-digit time, since 53 + 6 = 59 and 22 + 6
			// = 28.
			byte _MF_SWITCH_1 = _MF_WSBLOCK[64847];
			if (_MF_SWITCH_1 == 2)
			{
				Display.Store32bitUU((uint)(QuabeVex.COBOL.Program.Date.GetDate()), _MF_LCDATA.avw,
				_MF_LCDATA.avx + 53, 6);
				Display.Store32bitUU((uint)(QuabeVex.COBOL.Program.Date.GetTime()), _MF_LCDATA.avw,
				_MF_LCDATA.avx + 59, 8);
			}
			else
			if (!(_MF_SWITCH_1==1))
			{
				Display.Store32bitUU((uint)(QuabeVex.COBOL.Program.Date.GetDate()), _MF_LCDATA.avw,
				_MF_LCDATA.avx + 22, 6);
				Display.Store32bitUU((uint)(QuabeVex.COBOL.Program.Date.GetTime()), _MF_LCDATA.avw,
				_MF_LCDATA.avx + 28, 8);
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		private void _MF_PERFORM_544361_853(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			qt = 0;
			rc = 128;
		}
		
		/// <summary>
		/// The body is empty, so calling this changes no state.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName()]
		private void _MF_PERFORM_544361_858(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		private void _MF_PERFORM_544361_839(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// After _MF_PERFORM_544361_973, this finds the last byte of the 900-byte area at 63312
			// that differs from the one-byte literal at offset 0 of _MF_LITBLOCK. It then writes
			// only that many bytes. For example, if position 37 is the last differing byte, rl
			// ends at 37 and 37 bytes are written. If every byte matches, rl stops at 1 and one
			// byte is written.
			_MF_PERFORM_544361_973(ref _MF_LCDATA);
			rl = 900;
			while (true)
			{
				bool _MF_TMP_3 = true;
				if (Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, 63312 + ((int)rl - 1),
				_MF_LITBLOCK, 0, 1, 1) == 0)
				{
					_MF_TMP_3 = rl == 1;
				}
				if (_MF_TMP_3) break;
				rl = rl - 1;
			}
			byte[] _MF_TMP_4 = _MF_WSBLOCK;
			int _MF_TMP_5 = 63312;
			int _MF_TMP_6 = (int)rl;
			ConsoleIO.WriteLine(_MF_TMP_4, _MF_TMP_5, _MF_TMP_6, this);
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		private void _MF_PERFORM_544361_841(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// Scans back from position 260 to find the last non-blank character, which leaves rl
			// as the trimmed length of the 260-byte name field. The loop stops at length 1, so an
			// all-blank field gives a length of one.
			rl = 260;
			while (true)
			{
				// Here rl == 1 is tested before the compare, so position 1 is never compared. The
				// loop above compares first, but both loops end at 1 when all bytes match.
				if (rl == 1 || Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, 15824 + ((int)rl - 1),
				_MF_LITBLOCK, 0, 1, 1) != 0) break;
				rl = rl - 1;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		private void _MF_PERFORM_544361_886(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			bool _MF_TMP_7 = false;
			// _MF_PERFORM_544361_923 runs only when byte 64942 is nonzero and bit value 2 of ws is
			// set.
			if (_MF_WSBLOCK[64942] != 0)
			{
				_MF_TMP_7 = !((ws & 2) == 0);
			}
			if (_MF_TMP_7)
			{
				_MF_PERFORM_544361_923(ref _MF_LCDATA);
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		private void _MF_PERFORM_544361_842(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// The 24-byte area at 16604 is passed first, followed by the 260-byte areas at 15824,
			// 15824, 16084 and 16344. The area at 15824 appears as both the second and the third
			// argument.
			FileNameAPI.CBL_JOIN_FILENAME(new Reference(_MF_WSBLOCK, 16604, 24, -1744830464), new Reference(_MF_WSBLOCK, 15824, 260, 
			-1744830464), new Reference(_MF_WSBLOCK, 15824, 260, -1744830464), new Reference(_MF_WSBLOCK, 16084, 260, -1744830464), new 
			Reference(_MF_WSBLOCK, 16344, 260, -1744830464));
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		private bool _MF_PERFORM_544361_389(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			bool _MF_TMP_9 = false;
			// When byte 64839 is 1 and bit value 64 of ws is clear, _MF_PERFORM_544361_893 runs
			// and the result is false. Otherwise the result is whatever _MF_PERFORM_544361_894
			// returns, so a true from it reaches the caller.
			if (_MF_WSBLOCK[64839] == 1)
			{
				_MF_TMP_9 = (ws & 64) == 0;
			}
			if (_MF_TMP_9)
			{
				_MF_PERFORM_544361_893(ref _MF_LCDATA);
			}
			else
			if (_MF_PERFORM_544361_894(ref _MF_LCDATA)) return true;
			return false;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		private void _MF_PERFORM_544361_308(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// Byte 12706 is cleared first, then set to 1 if bit value 16 of vq is set, or if that
			// bit is clear and byte 64463 is nonzero. It ends as 0 only when both are off.
			_MF_WSBLOCK[12706] = 0;
			bool _MF_TMP_11 = true;
			if ((vq & 16) == 0)
			{
				_MF_TMP_11 = !(_MF_WSBLOCK[64463] == 0);
			}
			if (_MF_TMP_11)
			{
				_MF_WSBLOCK[12706] = 1;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		private void _MF_PERFORM_544361_115(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			RunUnitAPI.cob_COYIELD();
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		private void _MF_PERFORM_544361_898(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// The four two-digit fields at 14680, 14682, 14684 and 14686 combine as
			// ((a*60+b)*60+c)*100+d. For example, 12, 34, 56, 78 gives 754, then 45296, then
			// 4529678. The largest inputs, all 99, give 36243999, which fits in a uint.
			ri = (uint)(((Display.Load32bitU(_MF_WSBLOCK, 14680, 2) * 60 + Display.Load32bitU(_MF_WSBLOCK, 14682, 2))
			* 60 + Display.Load32bitU(_MF_WSBLOCK, 14684, 2)) * 100 + Display.Load32bitU(_MF_WSBLOCK, 14686, 2));
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		private bool _MF_PERFORM_544361_917(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// This dispatches on byte 14494 and then on byte 64837. When a helper returns true,
			// the method returns at once, so byte 14400 is left uncleared on that path.
			byte _MF_SWITCH_4 = _MF_WSBLOCK[14494];
			if (_MF_SWITCH_4 == 1)
			{
				byte _MF_SWITCH_5 = _MF_WSBLOCK[64837];
				// The test reads byte 64837 again rather than _MF_SWITCH_5, but both hold the same
				// value. Values 0 and 1 go to _MF_PERFORM_544361_918, and a value of 2 goes to
				// _MF_PERFORM_544361_919.
				if (!(_MF_WSBLOCK[64837] > 1))
				{
					_MF_PERFORM_544361_918(ref _MF_LCDATA);
				}
				else
				if (_MF_SWITCH_5 == 2)
				{
					if (_MF_PERFORM_544361_919(ref _MF_LCDATA)) return true;
				}
			}
			else
			if (_MF_SWITCH_4 == 2)
			{
				byte _MF_SWITCH_6 = _MF_WSBLOCK[64837];
				if (_MF_SWITCH_6 == 2)
				{
					if (_MF_PERFORM_544361_920(ref _MF_LCDATA)) return true;
				}
				else
				if (_MF_SWITCH_6 == 3)
				{
					_MF_PERFORM_544361_703(ref _MF_LCDATA);
				}
			}
			else
			if (_MF_SWITCH_4 == 3)
			{
				if (_MF_WSBLOCK[64837] == 2)
				{
					if (_MF_PERFORM_544361_921(ref _MF_LCDATA)) return true;
				}
				else
				{
					_MF_PERFORM_544361_922(ref _MF_LCDATA);
				}
			}
			else
			if (_MF_SWITCH_4==0)
			{
				if (_MF_WSBLOCK[64837] == 2)
				{
					_MF_PERFORM_544361_886(ref _MF_LCDATA);
				}
			}
			// Byte 14400 is cleared only on paths that did not return early. That includes
			// selector values that matched no branch.
			_MF_WSBLOCK[14400] = 0;
			return false;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		private void _MF_PERFORM_544361_386(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			bool _MF_TMP_13 = false;
			// This uses the same condition as _MF_PERFORM_544361_389, but exactly one of
			// _MF_PERFORM_544361_890 or _MF_PERFORM_544361_891 always runs, and nothing is
			// returned.
			if (_MF_WSBLOCK[64839] == 1)
			{
				_MF_TMP_13 = (ws & 64) == 0;
			}
			if (_MF_TMP_13)
			{
				_MF_PERFORM_544361_890(ref _MF_LCDATA);
			}
			else
			{
				_MF_PERFORM_544361_891(ref _MF_LCDATA);
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		private void _MF_PERFORM_544361_331(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// The order matters here: qt takes ri as it stands after _MF_PERFORM_544361_899, which
			// runs with rm already set to 0.
			_MF_PERFORM_544361_123(ref _MF_LCDATA);
			_MF_PERFORM_544361_277(ref _MF_LCDATA);
			rm = 0;
			_MF_PERFORM_544361_899(ref _MF_LCDATA);
			qt = ri;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		private void _MF_PERFORM_544361_181(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			_MF_PERFORM_544361_41(ref _MF_LCDATA);
			_MF_WSBLOCK[14397] = 1;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		private void _MF_PERFORM_544361_19(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// Together with the next method, this forms a toggle on byte 14404. This method calls
			// CBL_XB0 with byte 10826 only when the flag is set and then clears it. The next
			// method calls it with byte 10825 only when the flag is clear and then sets it. A
			// repeated call on the same side does nothing.
			if (_MF_WSBLOCK[14404] != 0)
			{
				QuabeVex.COBOL.Runtime.XB0API.CBL_XB0(ref _MF_WSBLOCK[10829], ref _MF_WSBLOCK[10826]);
				_MF_WSBLOCK[14404] = 0;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		private void _MF_PERFORM_544361_22(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			if (_MF_WSBLOCK[14404] == 0)
			{
				QuabeVex.COBOL.Runtime.XB0API.CBL_XB0(ref _MF_WSBLOCK[10829], ref _MF_WSBLOCK[10825]);
				_MF_WSBLOCK[14404] = 1;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		private void _MF_PERFORM_544361_26(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// The mask keeps bit values 2 and 4, so vm is 1 only when bit 2 is set and bit 4 is
			// clear. For example, wn = 3 gives 2 and sets vm to 1, while wn = 6 gives 6 and sets
			// vm to 0.
			if ((wn & 6) == 2)
			{
				vm = 1;
			}
			else
			{
				vm = 0;
			}
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		private bool _MF_PERFORM_544361_998(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			{
				// Four bytes starting at atx are folded big-endian, so 00 01 02 03 gives
				// 0x00010203, which is 66051. If the first byte is 0x80 or more, the int goes
				// negative, but in an unchecked context the cast to uint keeps the same 32 bits.
				int _MF_S1 = _MF_LCDATA.atx;
				int _MF_S2 = _MF_LCDATA.atx + 3;
				int _MF_ACC = _MF_LCDATA.atw[_MF_S1];
				while (_MF_S1 != _MF_S2)
				{
					_MF_S1++;
					_MF_ACC = (_MF_ACC << 8) + _MF_LCDATA.atw[_MF_S1];
				}
				uf = (uint)_MF_ACC;
			}
			{
				int _MF_S1 = _MF_LCDATA.atz;
				int _MF_S2 = _MF_LCDATA.atz + 3;
				int _MF_ACC = _MF_LCDATA.aty[_MF_S1];
				while (_MF_S1 != _MF_S2)
				{
					_MF_S1++;
					_MF_ACC = (_MF_ACC << 8) + _MF_LCDATA.aty[_MF_S1];
				}
				ug = (uint)_MF_ACC;
			}
			return true;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		private bool _MF_PERFORM_544361_1000(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			// The && short-circuits: _MF_PERFORM_544361_10 runs only if _MF_PERFORM_544361_0
			// returned false, and _MF_PERFORM_544361_9 runs only if both returned false. The
			// method returns true regardless.
			if (!_MF_PERFORM_544361_0(ref _MF_LCDATA) && !_MF_PERFORM_544361_10(ref _MF_LCDATA))
			{
				_MF_PERFORM_544361_9(ref _MF_LCDATA);
			}
			return true;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		private bool _MF_PERFORM_544361_1002(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			return true;
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		private void _MF_PERFORM_873308_18(ref _MF_LCTYPE_4 _MF_LCDATA)
		{
			// The first mask keeps the low four bits of byte 65960, and the second keeps the high
			// four bits of byte 65960 + awk - 1. When awk is 1, both masks hit the same byte, and
			// 15 & 240 leaves it 0.
			zq = 15;
			_MF_WSBLOCK[65960] = (byte)((uint)_MF_WSBLOCK[65960] & (uint)zq);
			zq = 240;
			_MF_WSBLOCK[65960 + ((int)_MF_LCDATA.awk - 1)] = (byte)((uint)_MF_WSBLOCK[65960 + 
			((int)_MF_LCDATA.awk - 1)] & (uint)zq);
		}
		
		[System.Runtime.CompilerServices.SpecialName()]
		private void _MF_PERFORM_873308_12(ref _MF_LCTYPE_4 _MF_LCDATA)
		{
			// zn = awl + awk is used as a 1-based index. For example, awl = 2 and awk = 3 give zn
			// = 5, so zp reads awm[awn + 4] and byte 66002 takes awo[awp + 4].
			zn = _MF_LCDATA.awl;
			zn = zn + _MF_LCDATA.awk;
			zp = _MF_LCDATA.awm[_MF_LCDATA.awn + ((int)zn - 1)];
			_MF_WSBLOCK[66002] = _MF_LCDATA.awo[_MF_LCDATA.awp + ((int)zn - 1)];
		}
		
		private void _MF_CANCEL4()
		{
			_MF_FIRST_TIME_4 = 0;
		}
		private void _MF_CANCEL5()
		{
			_MF_FIRST_TIME_5 = 0;
		}
		
		private void _MF_CANCEL3()
		{
			// _MF_FIRST_TIME_4 and _MF_FIRST_TIME_5 are reset through this method only while
			// _MF_FIRST_TIME_3 is nonzero. Once it is 0, another call does nothing.
			if (_MF_FIRST_TIME_3 != 0)
			{
				_MF_CANCEL4();
				_MF_CANCEL5();
				_MF_FIRST_TIME_3 = 0;
			}
		}
		
		public void _MF_CANCEL()
		{
			// The reset cascades: while _MF_FIRST_TIME_1 is nonzero, this calls _MF_CANCEL2 and
			// then _MF_CANCEL3. When _MF_FIRST_TIME_1 is already 0, the other counters are left
			// untouched.
			if (_MF_FIRST_TIME_1 != 0)
			{
				_MF_CANCEL2();
				_MF_CANCEL3();
				_MF_FIRST_TIME_1 = 0;
			}
		}
		
		public GARDELIO()
		{
			_MF_FIRST_TIME_1 = 0;
			_MF_FIRST_TIME_2 = 0;
			_MF_FIRST_TIME_3 = 0;
			_MF_FIRST_TIME_4 = 0;
			_MF_FIRST_TIME_5 = 0;
			// Every fixed offset used by these methods, up to 66002 and 65960 + awk - 1, has to
			// stay below this size of 66552 bytes.
			_MF_WSBLOCK = new byte[66552];
		}
		
		/// <summary>
		/// LayoutKind.Auto lets the runtime order these fields as it chooses, so no code may rely
		/// on their memory layout. Most byte[] fields are followed by an int offset into that
		/// array, for example atw with atx, avw with avx, and awm with awn.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		private struct _MF_LCTYPE_1
		{
			public byte[] amc;
			public int amd;
			public uint ame;
			public byte[] amf;
			public int amg;
			public uint amh;
			public byte[] ami;
			public int amj;
			public byte[] amk;
			public int aml;
			public byte[] amm;
			public int amn;
			public byte[] amo;
			public int amp;
			public byte[] amq;
			public int amr;
			public byte[] ams;
			public int amt;
			public byte[] amu;
			public int amv;
			public byte[] amw;
			public int amx;
			public byte[] amy;
			public int amz;
			public uint ana;
			public byte[] anb;
			public int anc;
			public byte[] ane;
			public int anf;
			public byte[] ang;
			public int anh;
			public byte[] ani;
			public int anj;
			public short ank;
			public uint anl;
			public short anm;
			public byte[] ann;
			public int ano;
			public byte[] anp;
			public int anq;
			public byte[] anr;
			public int ans;
			public byte ant;
			public byte[] anu;
			public int anv;
			public byte[] anw;
			public int anx;
			public byte[] _MF_LINK_JSEB;
			public int _MF_LNKO_JSEB;
			public byte[] any;
			public int anz;
			public byte[] aoa;
			public int aob;
			public uint aoc;
			public uint aod;
			public byte[] aoe;
			public int aof;
			public byte[] aog;
			public int aoh;
			public byte[] aoi;
			public int aoj;
			public uint aok;
			public uint aol;
			public uint aom;
			public uint aon;
			public uint aoo;
			public uint aop;
			public uint aoq;
			public uint aor;
			public uint aos;
			public uint aot;
			public uint aou;
			public byte aov;
			public byte aow;
			public byte aox;
			public byte aoy;
			public byte aoz;
			public byte apa;
			public byte apb;
			public byte apc;
			public uint apd;
			public uint ape;
			public uint apf;
			public uint apg;
			public uint aph;
			public uint api;
			public uint apj;
			public uint apk;
			public uint apl;
			public uint apm;
			public uint apn;
			public uint apo;
			public uint app;
			public uint apq;
			public uint apr;
			public uint aps;
			public uint apt;
			public uint apu;
			public ushort apv;
			public byte apw;
			public byte apx;
			public byte apy;
			public byte apz;
			public byte aqa;
			public byte aqb;
			public byte aqc;
			public short aqd;
			public uint aqe;
			public short aqf;
			public uint aqg;
			public uint aqh;
			public ushort aqi;
			public byte aqj;
			public byte aqk;
			public byte aql;
			public byte aqm;
			public byte aqn;
			public byte aqo;
			public byte aqp;
			public byte aqq;
			public byte aqr;
			public uint aqs;
			public uint aqt;
			public uint aqu;
			public uint aqv;
			public uint aqw;
			public ushort aqx;
			public byte aqy;
			public byte aqz;
			public byte ara;
			public byte arb;
			public byte arc;
			public byte ard;
			public byte are;
			public byte arf;
			public byte arg;
			public byte arh;
			public byte ari;
			public byte arj;
			public byte ark;
			public byte arl;
			public byte arm;
			public uint arn;
			public uint aro;
			public uint arp;
			public uint arq;
			public uint arr;
			public uint ars;
			public uint art;
			public uint aru;
			public byte[] _MF_LCBLOCK;
			public int _MF_RETTEMP;
			public RunUnitThread _MF_THREAD_ID;
		}
		
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		private struct _MF_LCTYPE_2
		{
			public byte[] arz;
			public int asa;
			public byte[] asb;
			public int asc;
			public uint asd;
			public byte[] ase;
			public int asf;
			public byte asg;
			public byte[] ash;
			public int asi;
			public byte[] asj;
			public int ask;
			public uint asl;
			public byte[] asm;
			public int asn;
			public uint aso;
			public ulong asp;
			public ulong asq;
			public byte[] asr;
			public int ass;
			public byte[] ast;
			public int asu;
			public byte[] asv;
			public int asw;
			public byte[] asx;
			public int asy;
			public byte[] asz;
			public int ata;
			public byte[] atb;
			public int atc;
			public byte[] atd;
			public int ate;
			public byte[] atf;
			public int atg;
			public uint ath;
			public byte[] ati;
			public int atj;
			public byte[] atk;
			public int atl;
			public RunUnitThread _MF_THREAD_ID;
		}
		
		/// <summary>
		/// Each _MF_PERFORM_544361_ method here takes this struct by ref, so a change one method
		/// makes to its fields is seen by the callers and the methods it calls.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		private struct _MF_LCTYPE_3
		{
			public byte[] atm;
			public int atn;
			public byte[] ato;
			public int atp;
			public byte[] atq;
			public int atr;
			public byte[] ats;
			public int att;
			public byte[] atu;
			public int atv;
			public byte[] atw;
			public int atx;
			public byte[] aty;
			public int atz;
			public byte[] aua;
			public int aub;
			public byte[] auc;
			public int aud;
			public byte[] aue;
			public int auf;
			public byte[] aug;
			public int auh;
			public byte[] aui;
			public int auj;
			public byte[] auk;
			public int aul;
			public byte[] aum;
			public int aun;
			public byte[] auo;
			public int aup;
			public byte[] auq;
			public int aur;
			public byte[] aus;
			public int aut;
			public byte[] auu;
			public int auv;
			public byte[] auw;
			public int aux;
			public byte[] auy;
			public int auz;
			public byte[] ava;
			public int avb;
			public byte[] avc;
			public int avd;
			public byte[] ave;
			public int avf;
			public byte[] avg;
			public int avh;
			public byte[] avi;
			public int avj;
			public byte[] avk;
			public int avl;
			public byte[] avm;
			public int avn;
			public byte[] avo;
			public int avp;
			public byte[] avq;
			public int avr;
			public byte[] avs;
			public int avt;
			public byte[] _MF_LINK_FILEBUFFER;
			public int _MF_LNKO_FILEBUFFER;
			public byte[] avu;
			public int avv;
			public byte[] avw;
			public int avx;
			public byte[] avy;
			public int avz;
			public byte[] awa;
			public int awb;
			public RunUnitThread _MF_THREAD_ID;
		}
		
		/// <summary>
		/// The _MF_PERFORM_873308_ methods take this struct. awk and awl supply the 1-based
		/// positions they use, and awm/awn and awo/awp are the arrays they read with their offsets.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		private struct _MF_LCTYPE_4
		{
			public byte awj;
			public uint awk;
			public uint awl;
			public byte[] awm;
			public int awn;
			public byte[] awo;
			public int awp;
			public RunUnitThread _MF_THREAD_ID;
		}
		
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		private struct _MF_LCTYPE_5
		{
			public byte[] awq;
			public int awr;
			public byte[] aws;
			public int awt;
			public RunUnitThread _MF_THREAD_ID;
		}
	}
}
