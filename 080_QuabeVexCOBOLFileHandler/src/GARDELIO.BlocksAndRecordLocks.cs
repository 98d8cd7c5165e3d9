/*
 * These methods read and write one shared working-storage byte array (_MF_WSBLOCK) at fixed
 * offsets, copy constants out of _MF_LITBLOCK, and reach outside buffers through the byte-array
 * and offset pairs held in the _MF_LCTYPE_3 value passed by ref, so a step's effect depends on
 * what earlier steps left in those places. One group walks a chain of entries inside the apx
 * buffer: 92 loads each 40-byte header, lets 488 and 235 write into the data that follows it, and
 * lets 236 store the header back. Another group, 75, 171 and 622, writes values from working
 * storage into the art buffer at fixed offsets. 97 and 930 choose a path from a mode byte and
 * limit a 4-byte length to what remains. 750 and 751 each set a few fields, perform 735, and copy
 * its results into re, rc and, in 750, qz.
 */
using System;
namespace QuabeVex.COBOL.FileHandler
{
	public partial class GARDELIO : QuabeVex.COBOL.Program.IObjectControl
	{
		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_177(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wsb = this._MF_WSBLOCK;
			wsb[37094] = wsb[65075];
			_MF_PERFORM_802794_309(ref _MF_LCDATA);
			_MF_PERFORM_802794_295(ref _MF_LCDATA);
			if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(wsb, 35296, _MF_LITBLOCK, 760, 2) != 0)
			{
				if (wsb[65078] == 0)
				{
					_MF_PERFORM_802794_341(ref _MF_LCDATA);
				}
				else
				{
					_MF_PERFORM_802794_299(ref _MF_LCDATA);
				}
			}
			_MF_PERFORM_802794_342(ref _MF_LCDATA);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_939(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wsb = this._MF_WSBLOCK;
			// Clears the two flag bytes at 64556 and 64973; 930 ends with this step.
			wsb[64556] = Convert.ToByte(0);
			wsb[64973] = Convert.ToByte(0);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_930(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wsb = this._MF_WSBLOCK;
			// Both values are 8-byte unsigned; when 64752 is at or past 35320 there is nothing
			// left, so the 4-byte length is reset from a literal and flag 64976 is cleared.
			if (QuabeVex.COBOL.Program.Comp5.Load64bitU(wsb, 64752, 8) >= QuabeVex.COBOL.Program.Comp5.Load64bitU(wsb, 35320, 8))
			{
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(wsb, 64892, _MF_LITBLOCK, 0, 4);
				wsb[64976] = Convert.ToByte(0);
			}
			else
			{
				// The remainder is built in 35312, leaving 35320 unchanged. For example, 35320 =
				// 1000 and 64752 = 900 leave 100 at 35312.
				System.Buffer.BlockCopy(wsb, 35320, wsb, 35312, 8);
				QuabeVex.COBOL.Program.Comp5.Store64bit((long)(QuabeVex.COBOL.Program.Comp5.Load64bitU(wsb, 35312, 8) - QuabeVex.COBOL.Program.Comp5.Load64bitU(wsb, 64752, 8)), wsb, 35312);
				// Only lowers the 4-byte length at 64892, never raises it. With a remainder of 100
				// and 64892 holding 4096, 64892 becomes 100; with 64892 at 50 it stays 50.
				if (QuabeVex.COBOL.Program.Comp5.Load64bitU(wsb, 35312, 8) < unchecked((ulong)Convert.ToInt64(QuabeVex.COBOL.Program.Comp5.Load32bitU(wsb, 64892, 4))))
				{
					QuabeVex.COBOL.Program.Comp5.Store64bitS((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(wsb, 35312, 8), wsb, 64892, 4);
				}
			}
			_MF_PERFORM_802794_91(ref _MF_LCDATA);
			_MF_PERFORM_802794_939(ref _MF_LCDATA);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_97(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wsb = this._MF_WSBLOCK;
			// Byte 37081 is set before the switch, and 8 bytes from 37296 go into 35320 so that
			// 930 (modes 0 and 1) measures against that value. A mode byte other than 0 to 3
			// leaves only these two changes.
			wsb[37081] = Convert.ToByte(255);
			System.Buffer.BlockCopy(wsb, 37296, wsb, 35320, 8);
			switch (wsb[64969])
			{
			case 0:
			case 1:
				_MF_PERFORM_802794_930(ref _MF_LCDATA);
				break;
			case 2:
				if (wsb[65078] == 0)
				{
					System.Buffer.BlockCopy(wsb, 37296, wsb, 35320, 8);
					System.Buffer.BlockCopy(wsb, 37296, wsb, 40304, 8);
					wsb[37039] = Convert.ToByte(1);
					// The byte at 64994 is saved in vy and forced to 1 only for the call to 177,
					// then restored, so later steps see the caller's value.
					this.vy = wsb[64994];
					wsb[64994] = Convert.ToByte(1);
					_MF_PERFORM_802794_177(ref _MF_LCDATA);
					wsb[64994] = this.vy;
					// Overwrites the status at 35296 with literal 324 only when the status matches
					// literal 2881 and byte 37082 is 32; in every other case 953 runs.
					if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(wsb, 35296, _MF_LITBLOCK, 2881, 2) == 0 && wsb[37082] == 32)
					{
						QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(wsb, 35296, _MF_LITBLOCK, 324, 2);
					}
					else
					{
						_MF_PERFORM_802794_953(ref _MF_LCDATA);
					}
				}
				else
				{
					_MF_PERFORM_802794_968(ref _MF_LCDATA);
					// Reached when flag 65078 is nonzero. 953 runs here only when 968 leaves a
					// zero first byte at 35296, and vg is set to 1 first.
					if (wsb[35296] == 0)
					{
						this.vg = Convert.ToByte(1);
						_MF_PERFORM_802794_953(ref _MF_LCDATA);
					}
				}
				break;
			case 3:
				_MF_PERFORM_802794_712(ref _MF_LCDATA);
				break;
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_751(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wsb = this._MF_WSBLOCK;
			// Same as 750 apart from the 2-byte literal copied into 37078 (offset 490 instead of
			// 61) and not loading qz.
			wsb[37081] = Convert.ToByte(1);
			System.Buffer.BlockCopy(_MF_LITBLOCK, 490, wsb, 37078, 2);
			// Raises byte 37439 to at least 14 and never lowers it. A value of 9 becomes 14, and
			// 20 stays 20.
			if (wsb[37439] < 14)
			{
				wsb[37439] = Convert.ToByte(14);
			}
			_MF_PERFORM_802794_735(ref _MF_LCDATA);
			// re is put together by hand in big-endian order from bytes 64820 to 64823, so bytes
			// 00 00 01 02 give 258.
			this.re = ((uint)wsb[64820] << 24) + ((uint)wsb[64821] << 16) + ((uint)wsb[64822] << 8) + wsb[64823];
			QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(wsb, 64612, 8), wsb, 30040);
			this.rc = QuabeVex.COBOL.Program.Comp5.Load32bitU(wsb, 64880, 4);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_750(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wsb = this._MF_WSBLOCK;
			wsb[37081] = Convert.ToByte(1);
			System.Buffer.BlockCopy(_MF_LITBLOCK, 61, wsb, 37078, 2);
			if (wsb[37439] < 14)
			{
				wsb[37439] = Convert.ToByte(14);
			}
			_MF_PERFORM_802794_735(ref _MF_LCDATA);
			this.re = ((uint)wsb[64820] << 24) + ((uint)wsb[64821] << 16) + ((uint)wsb[64822] << 8) + wsb[64823];
			QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(wsb, 64612, 8), wsb, 30040);
			this.qz = QuabeVex.COBOL.Program.Comp5.Load64bitU(wsb, 64680, 8);
			this.rc = QuabeVex.COBOL.Program.Comp5.Load32bitU(wsb, 64880, 4);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_236(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wsb = this._MF_WSBLOCK;
			ref _MF_LCTYPE_3 lcd = ref _MF_LCDATA;
			byte[] lik = _MF_LCDATA.apx;
			int lio = _MF_LCDATA.apy;
			// The 32-bit value at 65096 is the entry's offset within apx and is used as it is.
			// Exactly 40 header bytes go from 65100 back to the buffer, which is the reverse of
			// 486.
			int num = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(wsb, 65096, 4) + 1 - 1;
			int offs = lio + num;
			lcd.arn = lik;
			_MF_LCDATA.aro = offs;
			System.Buffer.BlockCopy(wsb, 65100, _MF_LCDATA.arn, _MF_LCDATA.aro, 40);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_486(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wsb = this._MF_WSBLOCK;
			ref _MF_LCTYPE_3 lcd = ref _MF_LCDATA;
			byte[] lik = _MF_LCDATA.apx;
			int lio = _MF_LCDATA.apy;
			// Loads the 40-byte header at apx + (value at 65096) into 65100. 92 reads the chain
			// link from there, and the header's first 8 bytes are what 612 passes on.
			int num = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(wsb, 65096, 4) + 1 - 1;
			int offs = lio + num;
			lcd.arn = lik;
			_MF_LCDATA.aro = offs;
			System.Buffer.BlockCopy(_MF_LCDATA.arn, _MF_LCDATA.aro, wsb, 65100, 40);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_610(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wsb = this._MF_WSBLOCK;
			ref _MF_LCTYPE_3 lcd = ref _MF_LCDATA;
			byte[] lik = _MF_LCDATA.apx;
			int lio = _MF_LCDATA.apy;
			// Only points aqp/aqq at apx plus the 32-bit offset at 65088; no bytes are copied.
			int num = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(wsb, 65088, 4) + 1 - 1;
			int offs = lio + num;
			lcd.aqp = lik;
			_MF_LCDATA.aqq = offs;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_614(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wsb = this._MF_WSBLOCK;
			// Puts back the 8 bytes at 35320 and the 4 bytes at 35396 that 612 saved in tv and tx.
			// 235 calls 612, 613 and 614 in that order, so 613 runs with the values 612 loaded.
			QuabeVex.COBOL.Program.Comp5.Store64bit((long)this.tv, wsb, 35320);
			QuabeVex.COBOL.Program.Comp5.Store32bit((int)this.tx, wsb, 35396);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_612(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wsb = this._MF_WSBLOCK;
			// Saves 35320 and 35396 before they are overwritten below, then points the file-buffer
			// link at the entry data in aqd/aqe.
			this.tv = QuabeVex.COBOL.Program.Comp5.Load64bitU(wsb, 35320, 8);
			this.tx = QuabeVex.COBOL.Program.Comp5.Load32bitU(wsb, 35396, 4);
			ref _MF_LCTYPE_3 lcd = ref _MF_LCDATA;
			byte[] lik = _MF_LCDATA.aqd;
			int lio = _MF_LCDATA.aqe;
			lcd._MF_LINK_FILEBUFFER = lik;
			_MF_LCDATA._MF_LNKO_FILEBUFFER = lio;
			System.Buffer.BlockCopy(wsb, 64816, wsb, 35460, 4);
			System.Buffer.BlockCopy(wsb, 65100, wsb, 35320, 8);
			System.Buffer.BlockCopy(wsb, 64784, wsb, 35396, 4);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_235(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wsb = this._MF_WSBLOCK;
			// When flag 65132 is clear or byte 37081 is 12, nothing is written and the status at
			// 35296 is set from literal 324.
			if (wsb[65132] == 0 || wsb[37081] == 12)
			{
				QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(wsb, 35296, _MF_LITBLOCK, 324, 2);
			}
			else
			{
				uint tmp = QuabeVex.COBOL.Program.Comp5.Load32bitU(wsb, 65120, 4);
				byte[] nwb = wsb;
				// Only the low 16 bits of the 32-bit value at 65120 are kept, high byte at 35298
				// and low byte at 35299. For example 0x0102 gives 35298 = 1 and 35299 = 2.
				int num = (int)tmp;
				nwb[35299] = (byte)num;
				nwb[35298] = (byte)(num >> 8);
				if (wsb[64979] != 1)
				{
					// Unless byte 64979 is 1, byte 65133 is added to the high byte, and the sum
					// wraps modulo 256.
					wsb[35298] = (byte)(wsb[35298] + wsb[65133]);
				}
				// The 2 bytes go into the entry data at aqe + (value at 64920) − 2.
				System.Buffer.BlockCopy(wsb, 35298, _MF_LCDATA.aqd, _MF_LCDATA.aqe + ((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(wsb, 64920, 4) - 1 - 1), 2);
				// The second pair holds only the low bytes of the 32-bit values at 65124 and
				// 65128, and 65133 is added to the second byte when byte 64979 is not 1. The pair
				// is written at aqe + (value at 64776).
				wsb[35298] = (byte)QuabeVex.COBOL.Program.Comp5.Load32bitU(wsb, 65124, 4);
				wsb[35299] = (byte)QuabeVex.COBOL.Program.Comp5.Load32bitU(wsb, 65128, 4);
				if (wsb[64979] != 1)
				{
					wsb[35299] = (byte)(wsb[35299] + wsb[65133]);
				}
				System.Buffer.BlockCopy(wsb, 35298, _MF_LCDATA.aqd, _MF_LCDATA.aqe + ((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(wsb, 64776, 4) + 1 - 1), 2);
				_MF_PERFORM_802794_612(ref _MF_LCDATA);
				_MF_PERFORM_802794_613(ref _MF_LCDATA);
				_MF_PERFORM_802794_614(ref _MF_LCDATA);
				// When the first status byte is 48, flag 65132 is cleared so later entries skip
				// this step, and 128 is added to 65133 with wrap, so 128 becomes 0.
				if (wsb[35296] == 48)
				{
					wsb[65132] = Convert.ToByte(0);
					wsb[65133] = (byte)(wsb[65133] + 128);
				}
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_488(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wsb = this._MF_WSBLOCK;
			ref _MF_LCTYPE_3 lcd = ref _MF_LCDATA;
			byte[] lik = _MF_LCDATA.apx;
			int lio = _MF_LCDATA.apy;
			// Record data begins immediately after the 40-byte entry header. It is the node in
			// use: the node steps (508, 517, 494 and the others) read and change it through aqd,
			// and 235 and 612 write it out from there (485 points aqd back at a node by itself).
			int num = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(wsb, 65096, 4) + 40 + 1 - 1;
			int offs = lio + num;
			lcd.aqd = lik;
			_MF_LCDATA.aqe = offs;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_92(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wsb = this._MF_WSBLOCK;
			_MF_PERFORM_802794_610(ref _MF_LCDATA);
			// Starts at the offset held in 65040, with the 32-bit counter at 35536 set to 1. The
			// body always runs at least once, and with 65092 holding n ≥ 1 it visits n entries.
			System.Buffer.BlockCopy(wsb, 65040, wsb, 65096, 4);
			QuabeVex.COBOL.Program.Comp5.Store32bit(Convert.ToInt32(1), wsb, 35536);
			do
			{
				_MF_PERFORM_802794_486(ref _MF_LCDATA);
                // Entry data is written only while flag 65132 is set. 235 may clear that flag, and
                // then the rest of the chain is only read.
                if (wsb[65132] != 0)
				{
                    _MF_PERFORM_802794_488(ref _MF_LCDATA);
                    _MF_PERFORM_802794_235(ref _MF_LCDATA);
					_MF_PERFORM_802794_249(ref _MF_LCDATA);
				}
				// When the value at 64864 is nonzero, the header is stored back before 65096 moves
				// on, so 236 writes to the current entry. If byte 64971 is 1 and the first 8
				// header bytes are nonzero, 540 runs and those bytes are reset from literal 2590
				// before the write.
				if (QuabeVex.COBOL.Program.Comp5.Load32bitU(wsb, 64864, 4) != 0)
				{
					if (wsb[64971] == 1 && QuabeVex.COBOL.Program.Comp5.Load64bitU(wsb, 65100, 8) != 0)
					{
						_MF_PERFORM_802794_540(ref _MF_LCDATA);
						QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(wsb, 65100, _MF_LITBLOCK, 2590, 8);
					}
					wsb[65132] = Convert.ToByte(0);
					_MF_PERFORM_802794_236(ref _MF_LCDATA);
				}
				if (QuabeVex.COBOL.Program.Comp5.Load32bitU(wsb, 35536, 4) == QuabeVex.COBOL.Program.Comp5.Load32bitU(wsb, 65092, 4))
					break;
				QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(wsb, 35536, 4) + 1, wsb, 35536);
				// The next entry's offset comes from header bytes 16 to 19, since 65116 − 65100 =
				// 16.
				System.Buffer.BlockCopy(wsb, 65116, wsb, 65096, 4);
			} while (true);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_75(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wsb = this._MF_WSBLOCK;
			// The status at 35296 is kept in 37096 before 225 runs.
			System.Buffer.BlockCopy(wsb, 35296, wsb, 37096, 2);
			_MF_PERFORM_802794_225(ref _MF_LCDATA);
			if (wsb[64987] != 0)
			{
				// Byte 64979 picks the layout: at 3 or above, values go to art +112, +6, +232 and
				// +240; below 3 they go to +75 (skipped when it is 1) and +12.
				if (wsb[64979] >= 3)
				{
					System.Buffer.BlockCopy(wsb, 28928, _MF_LCDATA.art, _MF_LCDATA.aru + 112, 4);
					// Whether 37078 matches literal 571 picks the 2-byte value at +6 (literal 696
					// or 2975) or the byte at +12 (0 or 130).
					if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(wsb, 37078, _MF_LITBLOCK, 571, 2) == 0)
					{
						QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.art, _MF_LCDATA.aru + 6, _MF_LITBLOCK, 696, 2);
					}
					else
					{
						QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.art, _MF_LCDATA.aru + 6, _MF_LITBLOCK, 2975, 2);
					}
					System.Buffer.BlockCopy(wsb, 64648, _MF_LCDATA.art, _MF_LCDATA.aru + 232, 8);
					_MF_LCDATA.art[_MF_LCDATA.aru + 240] = wsb[65153];
				}
				else
				{
					if (wsb[64979] != 1)
					{
						System.Buffer.BlockCopy(wsb, 28928, _MF_LCDATA.art, _MF_LCDATA.aru + 75, 4);
					}
					if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(wsb, 37078, _MF_LITBLOCK, 571, 2) == 0)
					{
						_MF_LCDATA.art[_MF_LCDATA.aru + 12] = Convert.ToByte(0);
					}
					else
					{
						_MF_LCDATA.art[_MF_LCDATA.aru + 12] = Convert.ToByte(130);
					}
				}
				// Flag 64987 is cleared so the block is written once, while the five steps after
				// it run on every call.
				wsb[64987] = Convert.ToByte(0);
			}
			_MF_PERFORM_802794_220(ref _MF_LCDATA);
			_MF_PERFORM_802794_625(ref _MF_LCDATA);
			_MF_PERFORM_802794_76(ref _MF_LCDATA);
			_MF_PERFORM_802794_227(ref _MF_LCDATA);
			_MF_PERFORM_802794_140(ref _MF_LCDATA);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_226(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wsb = this._MF_WSBLOCK;
			// The same three steps that 75 runs after its header block.
			_MF_PERFORM_802794_220(ref _MF_LCDATA);
			_MF_PERFORM_802794_625(ref _MF_LCDATA);
			_MF_PERFORM_802794_76(ref _MF_LCDATA);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_171(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wsb = this._MF_WSBLOCK;
			// Does the same writes as 75 for the matching case (696 and 0), but only when flag
			// 64987 is set. The 220/625/76 sequence is skipped when xf() is true and the 6 bytes
			// at 39896 equal literal 3070.
			if (wsb[64987] != 0)
			{
				System.Buffer.BlockCopy(wsb, 35296, wsb, 37096, 2);
				_MF_PERFORM_802794_225(ref _MF_LCDATA);
				if (wsb[64979] >= 3)
				{
					System.Buffer.BlockCopy(wsb, 28928, _MF_LCDATA.art, _MF_LCDATA.aru + 112, 4);
					QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.art, _MF_LCDATA.aru + 6, _MF_LITBLOCK, 696, 2);
					System.Buffer.BlockCopy(wsb, 64648, _MF_LCDATA.art, _MF_LCDATA.aru + 232, 8);
					_MF_LCDATA.art[_MF_LCDATA.aru + 240] = wsb[65153];
				}
				else
				{
					if (wsb[64979] != 1)
					{
						System.Buffer.BlockCopy(wsb, 28928, _MF_LCDATA.art, _MF_LCDATA.aru + 75, 4);
					}
					_MF_LCDATA.art[_MF_LCDATA.aru + 12] = Convert.ToByte(0);
				}
				if (!xf() || QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(wsb, 39896, _MF_LITBLOCK, 3070, 6) != 0)
				{
					_MF_PERFORM_802794_226(ref _MF_LCDATA);
				}
				wsb[64987] = Convert.ToByte(0);
				_MF_PERFORM_802794_227(ref _MF_LCDATA);
				_MF_PERFORM_802794_140(ref _MF_LCDATA);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_170(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wsb = this._MF_WSBLOCK;
			if (wsb[64987] != 0)
			{
				// Adds 1 to the 32-bit value at 64808 and copies it to 64500, but only when flag
				// 64987 is set. 622 writes this count into art.
				QuabeVex.COBOL.Program.Comp5.Store32bit((int)QuabeVex.COBOL.Program.Comp5.Load32bitU(wsb, 64808, 4) + 1, wsb, 64808);
				System.Buffer.BlockCopy(wsb, 64808, wsb, 64500, 4);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_268(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wsb = this._MF_WSBLOCK;
			if (wsb[64559] != 0)
			{
				_MF_PERFORM_802794_995(ref _MF_LCDATA);
			}
			// The flag is read again after 995 instead of reusing the first test, so 998 and 996
			// depend on the value 995 leaves.
			if (wsb[64559] != 0)
			{
				_MF_PERFORM_802794_998(ref _MF_LCDATA);
				_MF_PERFORM_802794_996(ref _MF_LCDATA);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_623(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wsb = this._MF_WSBLOCK;
			// Fills 35320 with 8 literal bytes before 624 runs, then clears flag 64988.
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(wsb, 35320, _MF_LITBLOCK, 2590, 8);
			_MF_PERFORM_802794_624(ref _MF_LCDATA);
			wsb[64988] = Convert.ToByte(0);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_76(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wsb = this._MF_WSBLOCK;
			// Stores 208 or 241 in the 4-byte field at 35396 according to whether byte 64979 is 1.
			if (wsb[64979] == (byte)1)
			{
				QuabeVex.COBOL.Program.Comp5.Store32bit(Convert.ToInt32(208), wsb, 35396);
			}
			else
			{
				QuabeVex.COBOL.Program.Comp5.Store32bit(Convert.ToInt32(241), wsb, 35396);
			}
			_MF_PERFORM_802794_623(ref _MF_LCDATA);
			wsb[64997] = Convert.ToByte(0);
		}

		[System.Runtime.CompilerServices.SpecialName]
		private void _MF_PERFORM_802794_622(ref _MF_LCTYPE_3 _MF_LCDATA)
		{
			byte[] wsb = this._MF_WSBLOCK;
			// Each value goes through the scratch field at 35368: it is copied there, converted by
			// 221 (or 467), and read back from 35368.
			System.Buffer.BlockCopy(wsb, 64728, wsb, 35368, 8);
			_MF_PERFORM_802794_221(ref _MF_LCDATA);
			ulong lvalue1 = QuabeVex.COBOL.Program.Comp5.Load64bitU(wsb, 35368, 8);
			byte[] lnkc1 = _MF_LCDATA.art;
			int idx1 = _MF_LCDATA.aru + 25; byte[] lnkc2 = lnkc1;
			int num1 = idx1 + 4; long num2 = (long)lvalue1;
			// Writes the value big-endian into art at +25 to +28, starting from the last byte.
			// Only the low 32 bits are kept, so 0x12345 gives bytes 00 01 23 45.
			do
			{
				byte[] arr = lnkc2; num1 -= 1; int num3 = num1; long num4 = num2; num2 = num2 >> 8; arr[num3] = (byte)num4;
			}
			while (num1 != idx1);
			System.Buffer.BlockCopy(wsb, 64736, wsb, 35368, 8);
			_MF_PERFORM_802794_221(ref _MF_LCDATA);
			ulong lvalue2 = QuabeVex.COBOL.Program.Comp5.Load64bitU(wsb, 35368, 8);
			byte[] lnkc3 = _MF_LCDATA.art;
			int idx2 = _MF_LCDATA.aru + 29; lnkc2 = lnkc3;
			num1 = idx2 + 4; num2 = (long)lvalue2;
			do
			{
				byte[] arr = lnkc2; num1 -= 1; int num3 = num1; long num4 = num2; num2 = num2 >> 8; arr[num3] = (byte)num4;
			}
			while (num1 != idx2);
			System.Buffer.BlockCopy(wsb, 64672, wsb, 35368, 8);
			_MF_PERFORM_802794_467(ref _MF_LCDATA);
			// The fields at +33 and +37 receive the converted value minus 1, so a converted 10 is
			// stored as 9.
			QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(wsb, 35368, 8) - 1L, wsb, 35368);
			ulong lvalue3 = QuabeVex.COBOL.Program.Comp5.Load64bitU(wsb, 35368, 8);
			byte[] lnkc4 = _MF_LCDATA.art;
			int idx3 = _MF_LCDATA.aru + 33; lnkc2 = lnkc4;
			num1 = idx3 + 4; num2 = (long)lvalue3;
			do
			{
				byte[] arr = lnkc2; num1 -= 1; int num3 = num1; long num4 = num2; num2 = num2 >> 8; arr[num3] = (byte)num4;
			}
			while (num1 != idx3);
			System.Buffer.BlockCopy(wsb, 64688, wsb, 35368, 8);
			_MF_PERFORM_802794_221(ref _MF_LCDATA);
			QuabeVex.COBOL.Program.Comp5.Store64bit((long)QuabeVex.COBOL.Program.Comp5.Load64bitU(wsb, 35368, 8) - 1L, wsb, 35368);
			ulong lvalue4 = QuabeVex.COBOL.Program.Comp5.Load64bitU(wsb, 35368, 8);
			byte[] lnkc5 = _MF_LCDATA.art;
			int idx4 = _MF_LCDATA.aru + 37; lnkc2 = lnkc5;
			num1 = idx4 + 4; num2 = (long)lvalue4;
			do
			{
				byte[] arr = lnkc2; num1 -= 1; int num3 = num1; long num4 = num2; num2 = num2 >> 8; arr[num3] = (byte)num4;
			}
			while (num1 != idx4);
			int num5;
			// The counter from 64808 goes to art +41 when byte 64979 is 1 and to +67 otherwise.
			if (wsb[64979] == (byte)1)
			{
				uint lvalue5 = QuabeVex.COBOL.Program.Comp5.Load32bitU(wsb, 64808, 4);
				byte[] lnkc6 = _MF_LCDATA.art;
				int idx5 = _MF_LCDATA.aru + 41; lnkc2 = lnkc6;
				num1 = idx5 + 4; num5 = (int)lvalue5;
				do
				{
					byte[] arr = lnkc2; num1 -= 1; int num3 = num1; int num4 = num5; num5 >>= 8; arr[num3] = (byte)num4;
				}
				while (num1 != idx5);
			}
			else
			{
				uint lvalue5 = QuabeVex.COBOL.Program.Comp5.Load32bitU(wsb, 64808, 4);
				byte[] lnkc6 = _MF_LCDATA.art;
				int idx5 = _MF_LCDATA.aru + 67; lnkc2 = lnkc6;
				num1 = idx5 + 4; num5 = (int)lvalue5;
				do
				{
					byte[] arr = lnkc2; num1 -= 1; int num3 = num1; int num4 = num5; num5 >>= 8; arr[num3] = (byte)num4;
				}
				while (num1 != idx5);
			}
			// The 32-bit value at 64812 is always written at art +49 to +52, whatever 64979 holds.
			uint lvalue6 = QuabeVex.COBOL.Program.Comp5.Load32bitU(wsb, 64812, 4);
			byte[] lnkc7 = _MF_LCDATA.art;
			int idx6 = _MF_LCDATA.aru + 49; lnkc2 = lnkc7;
			num1 = idx6 + 4; num5 = (int)lvalue6;
			do
			{
				byte[] arr = lnkc2; num1 -= 1; int num3 = num1; int num4 = num5; num5 >>= 8; arr[num3] = (byte)num4;
			}
			while (num1 != idx6);
		}
	}
}
