/*
 * Sends requests to a nested program called "mvscatio" and packs what it returns into lists and
 * tables held in storage that _MF_PERFORM_346_46 supplies. _MF_PERFORM_346_179 drives one pass: it
 * clears the status at _MF_LCBLOCK 14040, sends an opening request when ma is not 2, copies a
 * zero-terminated string into a 10476-byte parameter block and sends a second request. When that
 * request's status is 4 or less, _MF_PERFORM_346_185 collects results into a list of 16-byte items
 * with 10-byte tails, and _MF_PERFORM_346_186 first turns the previous list into a table of
 * 16-byte records. Every request goes through _MF_PERFORM_346_184, which chooses its action by ma;
 * the value 255 sets up the parameter block through _MF_PERFORM_346_193 and _MF_PERFORM_346_192
 * before the first call.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.FileHandler
{
	public partial class GARDELIO : IObjectControl
	{
		/// <summary>
		/// Rebuilds a zeroed table of 16-byte records from the list whose address is stored at
		/// _MF_LCBLOCK 14128, and records the table's address in the current 368-byte entry. The
		/// 1-based index at _MF_LCBLOCK 388 picks the entry, so index 3 puts it at aje + 736. When
		/// _MF_PERFORM_346_46 leaves a byte other than 48 at 14048, the method returns with only
		/// the count written.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_346_186(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			// air/ais become the list; alq is the 1-based offset of the next 16-byte item,
			// starting at 15 so the first item begins at byte 14, after the header.
			Reference _MF_TEMP_2 = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14128, 8), 0, this);
			_MF_LCDATA.air = _MF_TEMP_2.Bytes;
			_MF_LCDATA.ais = _MF_TEMP_2.Index;
			_MF_LCDATA.alq = 15;
			byte[] _MF_TEMP_6 = _MF_LCDATA.ajd;
			int _MF_TEMP_7 = _MF_LCDATA.aje + 87 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368;
			byte[] _MF_TEMP_8 = _MF_LCDATA.air;
			int _MF_TEMP_9 = _MF_LCDATA.ais + 6;
			byte[] _MF_LCTMP = _MF_TEMP_8;
			int _MF_LCIDX = _MF_TEMP_9 + 1;
			// The loop reads exactly two bytes, high byte first, so this is the 16-bit item count
			// at header offset 6. The entry field at offset 87 keeps only its low byte, so a count
			// of 300 would be stored as 44.
			int _MF_LCTMP2 = _MF_LCTMP[_MF_TEMP_9];
			while (_MF_TEMP_9 != _MF_LCIDX)
			{
				int _MF_LCTEMP = _MF_LCTMP2 << 8;
				_MF_LCTMP2 = _MF_LCTEMP + _MF_LCTMP[++_MF_TEMP_9];
			}
			_MF_TEMP_6[_MF_TEMP_7] = (byte)(_MF_LCTMP2);
			int _MF_TEMP_10 = 16;
			byte[] _MF_TEMP_11 = _MF_LCDATA.air;
			int _MF_TEMP_12 = _MF_LCDATA.ais + 6;
			byte[] _MF_LCTMP_1 = _MF_TEMP_11;
			int _MF_LCIDX_1 = _MF_TEMP_12 + 1;
			int _MF_LCTMP2_1 = _MF_LCTMP_1[_MF_TEMP_12];
			while (_MF_TEMP_12 != _MF_LCIDX_1)
			{
				int _MF_LCTEMP_1 = _MF_LCTMP2_1 << 8;
				_MF_LCTMP2_1 = _MF_LCTEMP_1 + _MF_LCTMP_1[++_MF_TEMP_12];
			}
			// The size requested is 16 bytes per item, so 3 items ask for 48 bytes.
			Comp5.Store32bit(_MF_TEMP_10 * _MF_LCTMP2_1, _MF_LCDATA._MF_LCBLOCK, 400);
			// The size at 400 and the 4 literal bytes at 14058 are set before _MF_PERFORM_346_46
			// runs, and every call to it in this file follows the same pattern.
			Buffer.BlockCopy(_MF_LITBLOCK, 893, _MF_LCDATA._MF_LCBLOCK, 14058, 4);
			_MF_PERFORM_346_46(ref _MF_LCDATA);
			if (_MF_LCDATA._MF_LCBLOCK[14048] != 48)
			{
				return;
			}
			// The 8-byte value left at 14050 is kept in the entry at offset 33 and then resolved
			// into aix/aiy, so the new table can be found again through the entry.
			Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14050, 8), _MF_LCDATA.ajd, _MF_LCDATA.aje + 33 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368);
			_MF_TEMP_2 = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCDATA.ajd, _MF_LCDATA.aje + 33 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368, 8), 0, this);
			_MF_LCDATA.aix = _MF_TEMP_2.Bytes;
			_MF_LCDATA.aiy = _MF_TEMP_2.Index;
			// Zero-fills count*16 bytes, the size taken from 400, before any flags are set.
			Alphanumeric.InitBlock(_MF_LCDATA.aix, _MF_LCDATA.aiy, (byte)0, (int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 400, 4));
			_MF_LCDATA.amd = 1U;
			// The bound is read again on each pass from the entry byte at offset 87, so a count of
			// 0 runs no passes.
			while (_MF_LCDATA.amd <= _MF_LCDATA.ajd[_MF_LCDATA.aje + 87 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368])
			{
				byte[] _MF_VARREF_FORREWRITE_14 = _MF_LCDATA.air;
				int _MF_VARREF_FORREWRITE_15 = _MF_LCDATA.ais;
				// Item amd sits at ais + alq - 1, that is at 14, 30, 46 and so on, because alq
				// rises by 16 on each pass.
				int _MF_VARREF_FORREWRITE_16 = _MF_LCDATA.alq - 1;
				int _MF_VARREF_FORREWRITE_17 = _MF_VARREF_FORREWRITE_15 + _MF_VARREF_FORREWRITE_16;
				_MF_LCDATA.ait = _MF_VARREF_FORREWRITE_14;
				_MF_LCDATA.aiu = _MF_VARREF_FORREWRITE_17;
				// Bytes 2-3 of each item get a new 1-based tail offset of 4111 + amd*10, written
				// high byte first: 4121 for item 1 and 4131 for item 2. That value is read back
				// next to point aiv/aiw at the 10-byte tail.
				uint _MF_TEMP_18 = 4111U + _MF_LCDATA.amd * 10U;
				byte[] _MF_TEMP_19 = _MF_LCDATA.ait;
				int _MF_TEMP_20 = _MF_LCDATA.aiu + 2;
				byte[] _MF_LCTMP_2 = _MF_TEMP_19;
				int _MF_LCIDX_2 = _MF_TEMP_20 + 2;
				int _MF_TEMP_21 = (int)_MF_TEMP_18;
				do
				{
					_MF_LCTMP_2[--_MF_LCIDX_2] = (byte)_MF_TEMP_21;
					_MF_TEMP_21 >>= 8;
				}
				while (_MF_LCIDX_2 != _MF_TEMP_20);
				byte[] _MF_VARREF_FORREWRITE_23 = _MF_LCDATA.air;
				int _MF_VARREF_FORREWRITE_24 = _MF_LCDATA.ais;
				byte[] _MF_TEMP_25 = _MF_LCDATA.ait;
				int _MF_TEMP_26 = _MF_LCDATA.aiu + 2;
				byte[] _MF_LCTMP_3 = _MF_TEMP_25;
				int _MF_LCIDX_3 = _MF_TEMP_26 + 1;
				int _MF_TEMP_27 = _MF_LCTMP_3[_MF_TEMP_26];
				while (_MF_TEMP_26 != _MF_LCIDX_3)
				{
					int _MF_LCTEMP_2 = _MF_TEMP_27 << 8;
					_MF_TEMP_27 = _MF_LCTEMP_2 + _MF_LCTMP_3[++_MF_TEMP_26];
				}
				int _MF_VARREF_FORREWRITE_28 = _MF_TEMP_27 - 1;
				int _MF_VARREF_FORREWRITE_29 = _MF_VARREF_FORREWRITE_24 + _MF_VARREF_FORREWRITE_28;
				_MF_LCDATA.aiv = _MF_VARREF_FORREWRITE_23;
				_MF_LCDATA.aiw = _MF_VARREF_FORREWRITE_29;
				// Byte 0 of each record is a flag: 255 when the item's first two bytes equal the
				// literal at 721, otherwise 0.
				_MF_LCDATA.aix[_MF_LCDATA.aiy + ((int)_MF_LCDATA.amd - 1) * 16] = 255;
				if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ait, _MF_LCDATA.aiu, _MF_LITBLOCK, 721, 2) != 0)
				{
					_MF_LCDATA.aix[_MF_LCDATA.aiy + ((int)_MF_LCDATA.amd - 1) * 16] = 0;
				}
				// Record bytes 8-11 and 12-15 come from tail bytes 2-5 and 6-9; record bytes 1-7
				// keep the zeros from the fill.
				Buffer.BlockCopy(_MF_LCDATA.aiv, _MF_LCDATA.aiw + 2, _MF_LCDATA.aix, _MF_LCDATA.aiy + 8 + ((int)_MF_LCDATA.amd - 1) * 16, 4);
				Buffer.BlockCopy(_MF_LCDATA.aiv, _MF_LCDATA.aiw + 6, _MF_LCDATA.aix, _MF_LCDATA.aiy + 12 + ((int)_MF_LCDATA.amd - 1) * 16, 4);
				_MF_LCDATA.alq = (ushort)(_MF_LCDATA.alq + 16U);
				byte[] _MF_TEMP_32 = _MF_LCDATA.air;
				int _MF_TEMP_33 = _MF_LCDATA.ais;
				byte[] _MF_LCTMP_6 = _MF_TEMP_32;
				int _MF_LCIDX_4 = _MF_TEMP_33 + 1;
				int _MF_TEMP_34 = _MF_LCTMP_6[_MF_TEMP_33];
				while (_MF_TEMP_33 != _MF_LCIDX_4)
				{
					int _MF_LCTEMP_3 = _MF_TEMP_34 << 8;
					_MF_TEMP_34 = _MF_LCTEMP_3 + _MF_LCTMP_6[++_MF_TEMP_33];
				}
				// The 16-bit length at header offset 0 grows by 26 per item: 16 for the item and
				// 10 for its tail.
				int _MF_TEMP_35 = _MF_TEMP_34 + 16 + 10;
				byte[] _MF_TEMP_36 = _MF_LCDATA.air;
				int _MF_TEMP_37 = _MF_LCDATA.ais;
				byte[] _MF_LCTMP_7 = _MF_TEMP_36;
				int _MF_LCIDX_5 = _MF_TEMP_37 + 2;
				int _MF_TEMP_38 = _MF_TEMP_35;
				do
				{
					_MF_LCTMP_7[--_MF_LCIDX_5] = (byte)_MF_TEMP_38;
					_MF_TEMP_38 >>= 8;
				}
				while (_MF_LCIDX_5 != _MF_TEMP_37);
				_MF_LCDATA.amd = _MF_LCDATA.amd + 1U;
			}
		}
		/// <summary>
		/// Runs after _MF_PERFORM_346_179's second request leaves a status of 4 or less. It first
		/// turns the current list into a table through _MF_PERFORM_346_186 and saves that list's
		/// address at entry offset 25. It then gets a fresh 6670-byte list, makes it current at
		/// 14128, and fills it through repeated requests until the status rises above 4. Tails are
		/// placed from offset 4111 and moved down behind the items at the end, and then
		/// _MF_PERFORM_346_187 runs.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_346_185(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			_MF_PERFORM_346_186(ref _MF_LCDATA);
			Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14128, 8), _MF_LCDATA.ajd, _MF_LCDATA.aje + 25 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388, 4) - 1) * 368);
			Comp5.Store32bit(6670, _MF_LCDATA._MF_LCBLOCK, 400);
			Buffer.BlockCopy(_MF_LITBLOCK, 770, _MF_LCDATA._MF_LCBLOCK, 14058, 4);
			_MF_PERFORM_346_46(ref _MF_LCDATA);
			if (_MF_LCDATA._MF_LCBLOCK[14048] != 48)
			{
				return;
			}
			Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14050, 8), _MF_LCDATA._MF_LCBLOCK, 14128);
			Reference _MF_TEMP_39 = Reference.GetReference((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14128, 8), 0, this);
			_MF_LCDATA.air = _MF_TEMP_39.Bytes;
			_MF_LCDATA.ais = _MF_TEMP_39.Index;
			_MF_LCDATA.alq = 15;
			// Header of the fresh list: two literal bytes, a byte of 2, three zero bytes, the same
			// two literal bytes at offset 6 (read later as the count) and at offset 8, then four
			// literal bytes at offset 10.
			Alphanumeric.CopyBlock(_MF_LCDATA.air, _MF_LCDATA.ais, _MF_LITBLOCK, 897, 2);
			_MF_LCDATA.air[_MF_LCDATA.ais + 2] = 2;
			_MF_LCDATA.air[_MF_LCDATA.ais + 3] = 0;
			_MF_LCDATA.air[_MF_LCDATA.ais + 4] = 0;
			_MF_LCDATA.air[_MF_LCDATA.ais + 5] = 0;
			Alphanumeric.CopyBlock(_MF_LCDATA.air, _MF_LCDATA.ais + 6, _MF_LITBLOCK, 696, 2);
			Alphanumeric.CopyBlock(_MF_LCDATA.air, _MF_LCDATA.ais + 8, _MF_LITBLOCK, 696, 2);
			Alphanumeric.CopyBlock(_MF_LCDATA.air, _MF_LCDATA.ais + 10, _MF_LITBLOCK, 0, 4);
			while (true)
			{
				byte[] _MF_TEMP_43 = _MF_LCDATA._MF_LCBLOCK;
				// The status at 14040 is a 4-byte unsigned number, high byte first. Any value
				// above 4 ends the loop, including the status of the request sent at the bottom of
				// the previous pass.
				if ((uint)((((_MF_TEMP_43[14040] << 8) + _MF_TEMP_43[14041] << 8) + _MF_TEMP_43[14042] << 8) + _MF_TEMP_43[14043]) > 4U)
				{
					break;
				}
				// Only results whose byte at akk+409 is 65 or 67 become items; for any other
				// result nothing is appended, but the next request is still sent.
				if (_MF_LCDATA.akk[_MF_LCDATA.akl + 409] == 65 || _MF_LCDATA.akk[_MF_LCDATA.akl + 409] == 67)
				{
					byte[] _MF_VARREF_FORREWRITE_45 = _MF_LCDATA.air;
					int _MF_VARREF_FORREWRITE_46 = _MF_LCDATA.ais;
					int _MF_VARREF_FORREWRITE_47 = _MF_LCDATA.alq - 1;
					int _MF_VARREF_FORREWRITE_48 = _MF_VARREF_FORREWRITE_46 + _MF_VARREF_FORREWRITE_47;
					_MF_LCDATA.ait = _MF_VARREF_FORREWRITE_45;
					_MF_LCDATA.aiu = _MF_VARREF_FORREWRITE_48;
					int _MF_TEMP_49 = 4111;
					byte[] _MF_TEMP_50 = _MF_LCDATA.air;
					int _MF_TEMP_51 = _MF_LCDATA.ais + 6;
					byte[] _MF_LCTMP_8 = _MF_TEMP_50;
					int _MF_LCIDX_6 = _MF_TEMP_51 + 1;
					int _MF_LCTMP2_2 = _MF_LCTMP_8[_MF_TEMP_51];
					while (_MF_TEMP_51 != _MF_LCIDX_6)
					{
						int _MF_LCTEMP_4 = _MF_LCTMP2_2 << 8;
						_MF_LCTMP2_2 = _MF_LCTEMP_4 + _MF_LCTMP_8[++_MF_TEMP_51];
					}
					// The tail goes to 4111 plus 10 times the count before that count is
					// incremented, so the first item's tail lands at 1-based 4111 and the second
					// at 4121.
					int _MF_TEMP_52 = _MF_TEMP_49 + _MF_LCTMP2_2 * 10;
					byte[] _MF_TEMP_53 = _MF_LCDATA.ait;
					int _MF_TEMP_54 = _MF_LCDATA.aiu + 2;
					byte[] _MF_LCTMP_9 = _MF_TEMP_53;
					int _MF_LCIDX_7 = _MF_TEMP_54 + 2;
					int _MF_TEMP_55 = _MF_TEMP_52;
					do
					{
						_MF_LCTMP_9[--_MF_LCIDX_7] = (byte)_MF_TEMP_55;
						_MF_TEMP_55 >>= 8;
					}
					while (_MF_LCIDX_7 != _MF_TEMP_54);
					byte[] _MF_VARREF_FORREWRITE_57 = _MF_LCDATA.air;
					int _MF_VARREF_FORREWRITE_58 = _MF_LCDATA.ais;
					byte[] _MF_TEMP_59 = _MF_LCDATA.ait;
					int _MF_TEMP_60 = _MF_LCDATA.aiu + 2;
					byte[] _MF_LCTMP_10 = _MF_TEMP_59;
					int _MF_LCIDX_8 = _MF_TEMP_60 + 1;
					int _MF_TEMP_61 = _MF_LCTMP_10[_MF_TEMP_60];
					while (_MF_TEMP_60 != _MF_LCIDX_8)
					{
						int _MF_LCTEMP_5 = _MF_TEMP_61 << 8;
						_MF_TEMP_61 = _MF_LCTEMP_5 + _MF_LCTMP_10[++_MF_TEMP_60];
					}
					int _MF_VARREF_FORREWRITE_62 = _MF_TEMP_61 - 1;
					int _MF_VARREF_FORREWRITE_63 = _MF_VARREF_FORREWRITE_58 + _MF_VARREF_FORREWRITE_62;
					_MF_LCDATA.aiv = _MF_VARREF_FORREWRITE_57;
					_MF_LCDATA.aiw = _MF_VARREF_FORREWRITE_63;
					// Item layout: the literal at 721 in bytes 0-1 and the tail offset in bytes
					// 2-3. Byte 4 is set to 16 only for 67 and is not written for 65. Byte 5 is
					// zero, bytes 6-7 hold the literal at 899, and bytes 8-15 are zero.
					Alphanumeric.CopyBlock(_MF_LCDATA.ait, _MF_LCDATA.aiu, _MF_LITBLOCK, 721, 2);
					if (_MF_LCDATA.akk[_MF_LCDATA.akl + 409] == 67)
					{
						_MF_LCDATA.ait[_MF_LCDATA.aiu + 4] = 16;
					}
					_MF_LCDATA.ait[_MF_LCDATA.aiu + 5] = 0;
					Buffer.BlockCopy(_MF_LITBLOCK, 899, _MF_LCDATA.ait, _MF_LCDATA.aiu + 6, 2);
					Alphanumeric.InitBlock(_MF_LCDATA.ait, _MF_LCDATA.aiu + 8, (byte)0, 8);
					// Tail layout: two zero bytes, then the 8 bytes at akk+428 through akk+435,
					// copied as two 4-byte fields.
					_MF_LCDATA.aiv[_MF_LCDATA.aiw + 0] = 0;
					_MF_LCDATA.aiv[_MF_LCDATA.aiw + 1] = 0;
					Buffer.BlockCopy(_MF_LCDATA.akk, _MF_LCDATA.akl + 428, _MF_LCDATA.aiv, _MF_LCDATA.aiw + 2, 4);
					Buffer.BlockCopy(_MF_LCDATA.akk, _MF_LCDATA.akl + 432, _MF_LCDATA.aiv, _MF_LCDATA.aiw + 6, 4);
					// Three counters move together: alq by 16, the count at offset 6 by 1 and the
					// length at offset 0 by 26.
					_MF_LCDATA.alq = (ushort)(_MF_LCDATA.alq + 16U);
					byte[] _MF_TEMP_64 = _MF_LCDATA.air;
					int _MF_TEMP_65 = _MF_LCDATA.ais + 6;
					byte[] _MF_LCTMP_11 = _MF_TEMP_64;
					int _MF_LCIDX_9 = _MF_TEMP_65 + 1;
					int _MF_TEMP_66 = _MF_LCTMP_11[_MF_TEMP_65];
					while (_MF_TEMP_65 != _MF_LCIDX_9)
					{
						int _MF_LCTEMP_6 = _MF_TEMP_66 << 8;
						_MF_TEMP_66 = _MF_LCTEMP_6 + _MF_LCTMP_11[++_MF_TEMP_65];
					}
					int _MF_TEMP_67 = _MF_TEMP_66 + 1;
					byte[] _MF_TEMP_68 = _MF_LCDATA.air;
					int _MF_TEMP_69 = _MF_LCDATA.ais + 6;
					byte[] _MF_LCTMP_12 = _MF_TEMP_68;
					int _MF_LCIDX_10 = _MF_TEMP_69 + 2;
					int _MF_TEMP_70 = _MF_TEMP_67;
					do
					{
						_MF_LCTMP_12[--_MF_LCIDX_10] = (byte)_MF_TEMP_70;
						_MF_TEMP_70 >>= 8;
					}
					while (_MF_LCIDX_10 != _MF_TEMP_69);
					byte[] _MF_TEMP_71 = _MF_LCDATA.air;
					int _MF_TEMP_72 = _MF_LCDATA.ais;
					byte[] _MF_LCTMP_13 = _MF_TEMP_71;
					int _MF_LCIDX_11 = _MF_TEMP_72 + 1;
					int _MF_TEMP_73 = _MF_LCTMP_13[_MF_TEMP_72];
					while (_MF_TEMP_72 != _MF_LCIDX_11)
					{
						int _MF_LCTEMP_7 = _MF_TEMP_73 << 8;
						_MF_TEMP_73 = _MF_LCTEMP_7 + _MF_LCTMP_13[++_MF_TEMP_72];
					}
					int _MF_TEMP_74 = _MF_TEMP_73 + 16 + 10;
					byte[] _MF_TEMP_75 = _MF_LCDATA.air;
					int _MF_TEMP_76 = _MF_LCDATA.ais;
					byte[] _MF_LCTMP_14 = _MF_TEMP_75;
					int _MF_LCIDX_12 = _MF_TEMP_76 + 2;
					int _MF_TEMP_77 = _MF_TEMP_74;
					do
					{
						_MF_LCTMP_14[--_MF_LCIDX_12] = (byte)_MF_TEMP_77;
						_MF_TEMP_77 >>= 8;
					}
					while (_MF_LCIDX_12 != _MF_TEMP_76);
				}
				// Each pass sends a request with the literal at 766 as its code at 13760; the loop
				// test then checks that request's status.
				Buffer.BlockCopy(_MF_LITBLOCK, 766, _MF_LCDATA._MF_LCBLOCK, 13760, 4);
				_MF_PERFORM_346_184(ref _MF_LCDATA);
			}
			byte[] _MF_TEMP_78 = _MF_LCDATA.air;
			int _MF_TEMP_79 = _MF_LCDATA.ais;
			byte[] _MF_TEMP_80 = _MF_LCDATA.air;
			int _MF_TEMP_81 = _MF_LCDATA.ais + 6;
			byte[] _MF_LCTMP_15 = _MF_TEMP_80;
			int _MF_LCIDX_13 = _MF_TEMP_81 + 1;
			int _MF_LCTMP2_3 = _MF_LCTMP_15[_MF_TEMP_81];
			while (_MF_TEMP_81 != _MF_LCIDX_13)
			{
				int _MF_LCTEMP_8 = _MF_LCTMP2_3 << 8;
				_MF_LCTMP2_3 = _MF_LCTEMP_8 + _MF_LCTMP_15[++_MF_TEMP_81];
			}
			int _MF_VARREF_FORREWRITE_82 = _MF_LCTMP2_3 * 10;
			int _MF_TEMP_83 = _MF_TEMP_79 + 4110;
			byte[] _MF_TEMP_84 = _MF_LCDATA.air;
			int _MF_TEMP_85 = _MF_LCDATA.ais;
			int _MF_VARREF_FORREWRITE_86 = _MF_LCDATA.alq - 1;
			byte[] _MF_TEMP_87 = _MF_LCDATA.air;
			int _MF_TEMP_88 = _MF_LCDATA.ais + 6;
			byte[] _MF_LCTMP_16 = _MF_TEMP_87;
			int _MF_LCIDX_14 = _MF_TEMP_88 + 1;
			int _MF_TEMP_89 = _MF_LCTMP_16[_MF_TEMP_88];
			while (_MF_TEMP_88 != _MF_LCIDX_14)
			{
				int _MF_LCTEMP_9 = _MF_TEMP_89 << 8;
				_MF_TEMP_89 = _MF_LCTEMP_9 + _MF_LCTMP_16[++_MF_TEMP_88];
			}
			int _MF_VARREF_FORREWRITE_90 = _MF_TEMP_85 + _MF_VARREF_FORREWRITE_86;
			int _MF_VARREF_FORREWRITE_91 = _MF_TEMP_89 * 10;
			// Moves count*10 bytes of tails from 0-based ais+4110 to just after the last item at
			// ais+alq-1. With 2 items, 20 bytes move to 0-based offset 46.
			Alphanumeric.MoveAlphaToAlpha(_MF_TEMP_78, _MF_TEMP_83, _MF_TEMP_84, _MF_VARREF_FORREWRITE_90, _MF_VARREF_FORREWRITE_82, _MF_VARREF_FORREWRITE_91);
			_MF_LCDATA.alr = 1;
			while (true)
			{
				// Rewrites each item's tail offset to match the compacted layout.
				ushort _MF_TEMP_92 = _MF_LCDATA.alr;
				byte[] _MF_TEMP_93 = _MF_LCDATA.air;
				int _MF_TEMP_94 = _MF_LCDATA.ais + 6;
				byte[] _MF_LCTMP_17 = _MF_TEMP_93;
				int _MF_LCIDX_15 = _MF_TEMP_94 + 1;
				int _MF_TEMP_95 = _MF_LCTMP_17[_MF_TEMP_94];
				while (_MF_TEMP_94 != _MF_LCIDX_15)
				{
					int _MF_LCTEMP_10 = _MF_TEMP_95 << 8;
					_MF_TEMP_95 = _MF_LCTEMP_10 + _MF_LCTMP_17[++_MF_TEMP_94];
				}
				if (_MF_TEMP_92 > _MF_TEMP_95)
				{
					break;
				}
				byte[] _MF_VARREF_FORREWRITE_97 = _MF_LCDATA.air;
				int _MF_VARREF_FORREWRITE_98 = _MF_LCDATA.ais;
				int _MF_VARREF_FORREWRITE_99 = 14 + (_MF_LCDATA.alr - 1) * 16 + 1 - 1;
				int _MF_VARREF_FORREWRITE_100 = _MF_VARREF_FORREWRITE_98 + _MF_VARREF_FORREWRITE_99;
				_MF_LCDATA.ait = _MF_VARREF_FORREWRITE_97;
				_MF_LCDATA.aiu = _MF_VARREF_FORREWRITE_100;
				int _MF_TEMP_101 = 15;
				byte[] _MF_TEMP_102 = _MF_LCDATA.air;
				int _MF_TEMP_103 = _MF_LCDATA.ais + 6;
				byte[] _MF_LCTMP_18 = _MF_TEMP_102;
				int _MF_LCIDX_16 = _MF_TEMP_103 + 1;
				int _MF_LCTMP2_4 = _MF_LCTMP_18[_MF_TEMP_103];
				while (_MF_TEMP_103 != _MF_LCIDX_16)
				{
					int _MF_LCTEMP_11 = _MF_LCTMP2_4 << 8;
					_MF_LCTMP2_4 = _MF_LCTEMP_11 + _MF_LCTMP_18[++_MF_TEMP_103];
				}
				// After the move, each entry's tail offset is rewritten. The new value is 15 +
				// count*16 + (i-1)*10, so with 2 entries, entry 1 gets 47 and entry 2 gets 57.
				int _MF_TEMP_104 = _MF_TEMP_101 + _MF_LCTMP2_4 * 16 + (_MF_LCDATA.alr - 1) * 10;
				byte[] _MF_TEMP_105 = _MF_LCDATA.ait;
				int _MF_TEMP_106 = _MF_LCDATA.aiu + 2;
				byte[] _MF_LCTMP_19 = _MF_TEMP_105;
				int _MF_LCIDX_17 = _MF_TEMP_106 + 2;
				int _MF_TEMP_107 = _MF_TEMP_104;
				do
				{
					_MF_LCTMP_19[--_MF_LCIDX_17] = (byte)_MF_TEMP_107;
					_MF_TEMP_107 >>= 8;
				}
				while (_MF_LCIDX_17 != _MF_TEMP_106);
				_MF_LCDATA.alr = (ushort)(_MF_LCDATA.alr + 1U);
			}
			_MF_PERFORM_346_187(ref _MF_LCDATA);
		}
		/// <summary>
		/// Gets a 10476-byte parameter block through _MF_PERFORM_346_46, keeps its address at
		/// working-storage 672, zeroes the block and sets ma to 1. If the 4 bytes at
		/// working-storage 15464 differ from the literal at 0, it instead puts the literal at 647
		/// into the status and allocates nothing.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_346_192(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_SAVE_WSBLOCK_2 = this._MF_WSBLOCK;
			Comp5.Store32bit(10476, _MF_LCDATA._MF_LCBLOCK, 400);
			Buffer.BlockCopy(_MF_LITBLOCK, 901, _MF_LCDATA._MF_LCBLOCK, 14058, 4);
			_MF_PERFORM_346_46(ref _MF_LCDATA);
			if (Alphanumeric.CompareAlphaToAlpha(_MF_SAVE_WSBLOCK_2, 15464, _MF_LITBLOCK, 0, 4) != 0)
			{
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14040, _MF_LITBLOCK, 647, 4);
				return;
			}
			Comp5.Store64bit((long)Comp5.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 14050, 8), _MF_SAVE_WSBLOCK_2, 672);
			Reference _MF_TEMP_108 = Reference.GetReference((long)Comp5.Load64bitU(_MF_SAVE_WSBLOCK_2, 672, 8), 0, this);
			_MF_LCDATA.akk = _MF_TEMP_108.Bytes;
			_MF_LCDATA.akl = _MF_TEMP_108.Index;
			Alphanumeric.InitBlock(_MF_LCDATA.akk, _MF_LCDATA.akl, (byte)0, 10476);
			ma = 1;
		}
		/// <summary>
		/// Handles ma 255 for _MF_PERFORM_346_184: it sets up the block, then calls "mvscatio" with
		/// five by-reference areas. These are the request code (4 bytes at 13760), 2 bytes at
		/// 13768, the parameter block, 264 bytes at 13776 and the status at 14040.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_346_193(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_SAVE_WSBLOCK_3 = this._MF_WSBLOCK;
			_MF_PERFORM_346_192(ref _MF_LCDATA);
			object[] _MF_TEMP_117 = new object[5];
			bool _MF_PROGRAM_MISSING = false;
			try
			{
				NestedProgram _MF_TEMP_114 = _MF_NESTED_1;
				int _MF_TEMP_115 = 0;
				string _MF_TEMP_116 = "mvscatio";
				_MF_TEMP_117[0] = new Reference(_MF_LCDATA._MF_LCBLOCK, 13760, 4, -1744830464);
				_MF_TEMP_117[1] = new Reference(_MF_LCDATA._MF_LCBLOCK, 13768, 2, -1744830464);
				_MF_TEMP_117[2] = new Reference(_MF_LCDATA.akk, _MF_LCDATA.akl, 10476, -1744830464);
				_MF_TEMP_117[3] = new Reference(_MF_LCDATA._MF_LCBLOCK, 13776, 264, -1744830464);
				_MF_TEMP_117[4] = new Reference(_MF_LCDATA._MF_LCBLOCK, 14040, 4, 168345603);
				int _MF_CALL_RET_1 = (int)Control.Call(_MF_TEMP_114, (uint)_MF_TEMP_115, _MF_TEMP_116, _MF_TEMP_117, this);
				int _MF_TEMP_118 = 15464;
				byte[] _MF_LCTMP_20 = _MF_SAVE_WSBLOCK_3;
				int _MF_LCIDX_18 = _MF_TEMP_118 + 4;
				// The call's return value is stored high byte first in the 4 bytes at
				// working-storage 15464, so 258 becomes 0, 0, 1, 2.
				int _MF_LCTMP2_5 = _MF_CALL_RET_1;
				do
				{
					_MF_LCTMP_20[--_MF_LCIDX_18] = (byte)_MF_LCTMP2_5;
					_MF_LCTMP2_5 = _MF_LCTMP2_5 >> 8;
				}
				while (_MF_LCIDX_18 != _MF_TEMP_118);
			}
			catch (COBOLProgramNotFound)
			{
				_MF_PROGRAM_MISSING = true;
			}
			// If the program is not found, ma becomes 0, so later requests through
			// _MF_PERFORM_346_184 set the status to the literal at 647 without any call. The block
			// address is also cleared, so the zero-address checks in _MF_PERFORM_346_179 find no
			// block.
			if (_MF_PROGRAM_MISSING)
			{
				ma = 0;
				_MF_PERFORM_346_107(ref _MF_LCDATA);
				Comp5.Store64bit(0L, _MF_SAVE_WSBLOCK_3, 672);
				_MF_LCDATA.akk = null;
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14040, _MF_LITBLOCK, 647, 4);
			}
		}
		/// <summary>
		/// The one dispatch point for requests; each caller writes the request code at 13760 before
		/// calling it. It puts the literal at 324 into 13768 and resets the status to the literal
		/// at 0. Then ma 0 sets the status to the literal at 647, ma 1 or 2 calls "mvscatio"
		/// directly, and ma 255 goes through _MF_PERFORM_346_193. Any other value of ma leaves the
		/// reset status unchanged.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_346_184(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_SAVE_WSBLOCK_4 = this._MF_WSBLOCK;
			Buffer.BlockCopy(_MF_LITBLOCK, 324, _MF_LCDATA._MF_LCBLOCK, 13768, 2);
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14040, _MF_LITBLOCK, 0, 4);
			switch (ma)
			{
				case 0:
					Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14040, _MF_LITBLOCK, 647, 4);
					break;
				case 1:
				case 2:
					Reference _MF_TEMP_119 = new Reference(_MF_LCDATA._MF_LCBLOCK, 13760, 4, -1744830464);
					Reference _MF_TEMP_120 = new Reference(_MF_LCDATA._MF_LCBLOCK, 13768, 2, -1744830464);
					Reference _MF_TEMP_121 = new Reference(_MF_LCDATA.akk, _MF_LCDATA.akl, 10476, -1744830464);
					Reference _MF_TEMP_122 = new Reference(_MF_LCDATA._MF_LCBLOCK, 13776, 264, -1744830464);
					Reference _MF_TEMP_123 = new Reference(_MF_LCDATA._MF_LCBLOCK, 14040, 4, 168345603);
					NestedProgram _MF_TEMP_124 = _MF_NESTED_1;
					int _MF_TEMP_125 = 0;
					string _MF_TEMP_126 = "mvscatio";
					object[] _MF_TEMP_127 = new object[5] { _MF_TEMP_119, _MF_TEMP_120, _MF_TEMP_121, _MF_TEMP_122, _MF_TEMP_123 };
					int _MF_CALL_RET_2 = (int)Control.Call(_MF_TEMP_124, (uint)_MF_TEMP_125, _MF_TEMP_126, _MF_TEMP_127, this);
					int _MF_TEMP_128 = 15464;
					byte[] _MF_LCTMP_21 = _MF_SAVE_WSBLOCK_4;
					int _MF_LCIDX_19 = _MF_TEMP_128 + 4;
					int _MF_LCTMP2_6 = _MF_CALL_RET_2;
					do
					{
						_MF_LCTMP_21[--_MF_LCIDX_19] = (byte)_MF_LCTMP2_6;
						_MF_LCTMP2_6 = _MF_LCTMP2_6 >> 8;
					}
					while (_MF_LCIDX_19 != _MF_TEMP_128);
					break;
				case 255:
					_MF_PERFORM_346_193(ref _MF_LCDATA);
					break;
			}
		}
		/// <summary>
		/// One pass for the zero-terminated string at ahz/aia. The opening request, with the
		/// literal at 754 as its code, is sent only while ma is not 2. When that call returns with
		/// ma at 1, ma becomes 2, so a first run with ma 255 goes from 255 to 1 inside
		/// _MF_PERFORM_346_192 and then to 2 here.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_346_179(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			byte[] _MF_SAVE_WSBLOCK_5 = this._MF_WSBLOCK;
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14040, _MF_LITBLOCK, 0, 4);
			// An existing parameter block is zeroed before every pass.
			if (Comp5.Load64bitU(_MF_SAVE_WSBLOCK_5, 672, 8) != 0UL)
			{
				Reference _MF_TEMP_129 = Reference.GetReference((long)Comp5.Load64bitU(_MF_SAVE_WSBLOCK_5, 672, 8), 0, this);
				_MF_LCDATA.akk = _MF_TEMP_129.Bytes;
				_MF_LCDATA.akl = _MF_TEMP_129.Index;
				Alphanumeric.InitBlock(_MF_LCDATA.akk, _MF_LCDATA.akl, (byte)0, 10476);
			}
			if (2 != ma)
			{
				Buffer.BlockCopy(_MF_LITBLOCK, 754, _MF_LCDATA._MF_LCBLOCK, 13760, 4);
				_MF_PERFORM_346_184(ref _MF_LCDATA);
				if (1 == ma)
				{
					ma = 2;
				}
			}
			byte[] _MF_TEMP_130 = _MF_LCDATA._MF_LCBLOCK;
			// A status above 4, or a block address of zero, leaves a 2-byte result at 14048 (the
			// literal at 758 or at 760) and ends the pass.
			if ((uint)((((_MF_TEMP_130[14040] << 8) + _MF_TEMP_130[14041] << 8) + _MF_TEMP_130[14042] << 8) + _MF_TEMP_130[14043]) > 4U)
			{
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 758, 2);
				return;
			}
			// The address is checked after the opening request because _MF_PERFORM_346_192 may
			// store it during that request.
			if (Comp5.Load64bitU(_MF_SAVE_WSBLOCK_5, 672, 8) == 0UL)
			{
				Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 760, 2);
				return;
			}
			// The 260-byte field at akk+52 is filled with spaces, then the string is copied up to
			// its first zero byte or 260 bytes, whichever comes first. So two characters followed
			// by a zero copy 2 bytes and leave 258 spaces.
			Alphanumeric.InitBlock(_MF_LCDATA.akk, _MF_LCDATA.akl + 52, (byte)32, 260);
			byte[] _MF_TEMP_131 = _MF_LCDATA.akk;
			int _MF_TEMP_132 = _MF_LCDATA.akl + 52;
			byte[] _MF_TEMP_133 = _MF_TEMP_131;
			int _MF_TEMP_134 = 0;
			byte[] _MF_TEMP_136 = _MF_LCDATA.ahz;
			int _MF_TEMP_137 = _MF_LCDATA.aia;
			byte[] _MF_TEMP_138 = _MF_TEMP_136;
			int _MF_TEMP_139 = 0;
			do
			{
				if (0 == _MF_TEMP_138[_MF_TEMP_137 + _MF_TEMP_139])
				{
					break;
				}
				++_MF_TEMP_139;
			}
			while (260 > _MF_TEMP_139);
			int _MF_TEMP_140 = _MF_TEMP_139;
			Alphanumeric.CopyBlock(_MF_TEMP_133, _MF_TEMP_132 + _MF_TEMP_134, _MF_LCDATA.ahz, _MF_LCDATA.aia, _MF_TEMP_140);
			// Sends a request with the literal at 762 as its code and, if the status is 4 or less,
			// collects the results through _MF_PERFORM_346_185.
			Buffer.BlockCopy(_MF_LITBLOCK, 762, _MF_LCDATA._MF_LCBLOCK, 13760, 4);
			_MF_PERFORM_346_184(ref _MF_LCDATA);
			byte[] _MF_TEMP_141 = _MF_LCDATA._MF_LCBLOCK;
			if ((uint)((((_MF_TEMP_141[14040] << 8) + _MF_TEMP_141[14041] << 8) + _MF_TEMP_141[14042] << 8) + _MF_TEMP_141[14043]) <= 4U)
			{
				_MF_PERFORM_346_185(ref _MF_LCDATA);
			}
		}
		/// <summary>
		/// Calls _MF_PERFORM_346_159 repeatedly and adds 1 to the 32-bit counter at _MF_LCBLOCK 44
		/// after each call, for as long as byte 352 stays 32. When the counter reaches 260, byte
		/// 352 is set to 0. The counter is not reset here, so a starting value of 260 or more makes
		/// no call.
		/// </summary>
		[SpecialName]
		private void _MF_PERFORM_346_169(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			while (true)
			{
				if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) >= 260U)
				{
					_MF_LCDATA._MF_LCBLOCK[352] = 0;
					break;
				}
				_MF_PERFORM_346_159(ref _MF_LCDATA);
				Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 44);
				if (_MF_LCDATA._MF_LCBLOCK[352] != 32)
				{
					break;
				}
			}
		}
	}
}
