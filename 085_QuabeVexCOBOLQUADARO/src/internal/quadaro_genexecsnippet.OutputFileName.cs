/*
 * Builds candidate file names and either reports that they already exist or hands them to a file
 * routine, writing messages as it goes. _MF_PERFORM_1261562_22 and _MF_PERFORM_1261562_21 assemble
 * a name from a literal prefix, the leading non-space part of the 128-byte field at
 * working-storage offset 2394808, and a literal suffix. Each then calls CBL_CHECK_FILE_EXIST,
 * first with one suffix and then with a longer one. _MF_PERFORM_1261562_15 and
 * _MF_PERFORM_1261562_14 run those checks first. When the check returns false, they copy the name
 * into the block at 2485832, call _MF_CALLFH_jsnippets_0013431E, and emit lines through
 * _MF_PERFORM_1261562_17 and _MF_PERFORM_1261562_9. The methods share state through _MF_WSBLOCK,
 * the field bbx and the ref _MF_LCDATA, whose _MF_LCBLOCK takes both the messages and the 16-byte
 * file details at offset 4096.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.QUADARO.@internal
{
public partial class quadaro_genexecsnippet : IObjectControl
{
	/// <summary>
	/// Returns true only when both names exist: the one ending in the 4-byte suffix at literal 1200
	/// and the one ending in the 12-byte suffix at literal 1204. In that case it writes a message
	/// into _MF_LCBLOCK, performs _MF_PERFORM_1261562_17 and stores bbx in _MF_RETTEMP. In every
	/// other case it returns false, and the 1024-byte buffer at 2475944 keeps the last name it
	/// checked.
	/// </summary>
	[SpecialName]
	private bool _MF_PERFORM_1261562_22(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_MEMORY = _MF_WSBLOCK;
		// The buffer is blank-filled first because CBL_CHECK_FILE_EXIST receives all 1024 bytes,
		// so every byte after the assembled name must be a space.
		Alphanumeric.InitBlock(_MF_MEMORY, 2475944, 32, 1024);
		byte[] _MF_SOURCETARGET = _MF_MEMORY;
		int _MF_SOURCEOFFSET = 2475944;
		byte[] _MF_SOURCE1 = _MF_SOURCETARGET;
		int _MF_LENGTH3 = 0;
		int _MF_LOCALLENGTH = 0;
		int _MF_NUM2 = 6;
		Alphanumeric.CopyBlock(_MF_SOURCE1, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_LITBLOCK, 1194, _MF_NUM2);
		_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
		byte[] _MF_SRCARR = _MF_MEMORY;
		int _MF_OFFSET = 2394808;
		byte[] _MF_ARR = _MF_SRCARR;
		int _MF_INDEX = 0;
		// Finds the first space in the 128-byte field, checking index 0 before incrementing. For
		// example, "ABC" followed by spaces gives 3, a field that starts with a space gives 0, and
		// a field with no space stops at 128.
		do {
			if (32 == _MF_ARR[_MF_OFFSET + _MF_INDEX]) {
				break;
			}
			_MF_INDEX = 1 + _MF_INDEX;
		} while (128 > _MF_INDEX);
		_MF_NUM2 = _MF_INDEX;
		Alphanumeric.CopyBlock(_MF_SOURCE1, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_MEMORY, 2394808, _MF_NUM2);
		_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
		_MF_NUM2 = 4;
		Alphanumeric.CopyBlock(_MF_SOURCE1, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_LITBLOCK, 1200, _MF_NUM2);
		_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
		// The guard always holds here: at most 6 + 128 + 4 = 138 bytes have been written, so the
		// one-byte literal at 43 is always appended.
		if (1024 > _MF_LENGTH3) {
			Alphanumeric.CopyBlock(_MF_SOURCE1, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_LITBLOCK, 43, 1);
			_MF_LENGTH3 = 1 + _MF_LENGTH3;
		}
		// Checks the 1024-byte name and lets the routine fill the 16-byte details area at
		// _MF_LCBLOCK offset 4096. A zero result in bbx is the routine's success status.
		bbx = FileAPI.CBL_CHECK_FILE_EXIST(new Reference(_MF_MEMORY, 2475944, 1024, (-1744830464)), new Reference(_MF_LCDATA._MF_LCBLOCK, 4096, 16, (-1744830464)));
		// The first name was found, so the buffer is rebuilt from scratch with the same prefix and
		// field but the 12-byte suffix, and checked again.
		if (0L == bbx) {
			Alphanumeric.InitBlock(_MF_MEMORY, 2475944, 32, 1024);
			byte[] _MF_SOURCETARGET_1 = _MF_MEMORY;
			_MF_SOURCEOFFSET = 2475944;
			byte[] _MF_SOURCE1_1 = _MF_SOURCETARGET_1;
			_MF_LENGTH3 = 0;
			_MF_LOCALLENGTH = 0;
			_MF_NUM2 = 6;
			Alphanumeric.CopyBlock(_MF_SOURCE1_1, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_LITBLOCK, 1194, _MF_NUM2);
			_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
			byte[] _MF_SRCARR_1 = _MF_MEMORY;
			_MF_OFFSET = 2394808;
			byte[] _MF_ARR_1 = _MF_SRCARR_1;
			_MF_INDEX = 0;
			do {
				if (32 == _MF_ARR_1[_MF_OFFSET + _MF_INDEX]) {
					break;
				}
				_MF_INDEX = 1 + _MF_INDEX;
			} while (128 > _MF_INDEX);
			_MF_NUM2 = _MF_INDEX;
			Alphanumeric.CopyBlock(_MF_SOURCE1_1, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_MEMORY, 2394808, _MF_NUM2);
			_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
			_MF_NUM2 = 12;
			Alphanumeric.CopyBlock(_MF_SOURCE1_1, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_LITBLOCK, 1204, _MF_NUM2);
			_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
			// The maximum length here is 6 + 128 + 12 = 146, so the appended byte always fits.
			if (1024 > _MF_LENGTH3) {
				Alphanumeric.CopyBlock(_MF_SOURCE1_1, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_LITBLOCK, 43, 1);
				_MF_LENGTH3 = 1 + _MF_LENGTH3;
			}
			bbx = FileAPI.CBL_CHECK_FILE_EXIST(new Reference(_MF_MEMORY, 2475944, 1024, (-1744830464)), new Reference(_MF_LCDATA._MF_LCBLOCK, 4096, 16, (-1744830464)));
			// Both names exist, so the method builds a message at _MF_LCBLOCK offset 0 instead of
			// returning false.
			if (0L == bbx) {
				byte[] _MF_SOURCETARGET_2 = _MF_LCDATA._MF_LCBLOCK;
				_MF_SOURCEOFFSET = 0;
				byte[] _MF_SOURCE1_2 = _MF_SOURCETARGET_2;
				_MF_LENGTH3 = 0;
				_MF_LOCALLENGTH = 0;
				_MF_NUM2 = 39;
				// The message consists of a 39-byte literal and then the prefix-plus-field part
				// twice, separated by a 9-byte literal. A 13-byte and a 24-byte literal close it.
				// With 128-byte fields the total is at most 353 bytes, so the check against 4096
				// always succeeds.
				Alphanumeric.CopyBlock(_MF_SOURCE1_2, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_LITBLOCK, 1216, _MF_NUM2);
				_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
				_MF_NUM2 = 6;
				Alphanumeric.CopyBlock(_MF_SOURCE1_2, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_LITBLOCK, 1194, _MF_NUM2);
				_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
				byte[] _MF_SRCARR_2 = _MF_MEMORY;
				_MF_OFFSET = 2394808;
				byte[] _MF_ARR_2 = _MF_SRCARR_2;
				_MF_INDEX = 0;
				do {
					if (32 == _MF_ARR_2[_MF_OFFSET + _MF_INDEX]) {
						break;
					}
					_MF_INDEX = 1 + _MF_INDEX;
				} while (128 > _MF_INDEX);
				_MF_NUM2 = _MF_INDEX;
				Alphanumeric.CopyBlock(_MF_SOURCE1_2, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_MEMORY, 2394808, _MF_NUM2);
				_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
				_MF_NUM2 = 9;
				Alphanumeric.CopyBlock(_MF_SOURCE1_2, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_LITBLOCK, 1255, _MF_NUM2);
				_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
				_MF_NUM2 = 6;
				Alphanumeric.CopyBlock(_MF_SOURCE1_2, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_LITBLOCK, 1194, _MF_NUM2);
				_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
				byte[] _MF_SRCARR_3 = _MF_MEMORY;
				_MF_OFFSET = 2394808;
				byte[] _MF_ARR_3 = _MF_SRCARR_3;
				_MF_INDEX = 0;
				do {
					if (32 == _MF_ARR_3[_MF_OFFSET + _MF_INDEX]) {
						break;
					}
					_MF_INDEX = 1 + _MF_INDEX;
				} while (128 > _MF_INDEX);
				_MF_NUM2 = _MF_INDEX;
				Alphanumeric.CopyBlock(_MF_SOURCE1_2, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_MEMORY, 2394808, _MF_NUM2);
				_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
				_MF_NUM2 = 13;
				Alphanumeric.CopyBlock(_MF_SOURCE1_2, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_LITBLOCK, 1264, _MF_NUM2);
				_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
				_MF_NUM2 = 24;
				Alphanumeric.CopyBlock(_MF_SOURCE1_2, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_LITBLOCK, 1277, _MF_NUM2);
				_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
				if (4096 > _MF_LENGTH3) {
					Alphanumeric.CopyBlock(_MF_SOURCE1_2, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_LITBLOCK, 0, 1);
					_MF_LENGTH3 = 1 + _MF_LENGTH3;
				}
				// The message must be complete in _MF_LCBLOCK before this perform runs. bbx is
				// zero on this path, so _MF_RETTEMP receives 0.
				_MF_PERFORM_1261562_17(ref _MF_LCDATA);
				_MF_LCDATA._MF_RETTEMP = bbx;
				return true;
			}
		}
		// This is reached when either check fails. The buffer then holds the 4-byte-suffix name if
		// the first check failed, or the 12-byte-suffix name if only the second check failed. The
		// caller copies whichever name is there.
		return false;
	}
	/// <summary>
	/// Returns true when _MF_PERFORM_1261562_22 reports that both names exist. Otherwise it hands
	/// the last-checked name to _MF_CALLFH_jsnippets_0013431E with argument 1, reports through
	/// _MF_PERFORM_1261562_17 or through two lines via _MF_PERFORM_1261562_9, and returns false.
	/// </summary>
	[SpecialName]
	private bool _MF_PERFORM_1261562_15(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_MEMORY = _MF_WSBLOCK;
		if (!_MF_PERFORM_1261562_22(ref _MF_LCDATA)) {
			// The 2-byte field at 127200 is preset to literal 113. The compare after the call
			// detects whether the call changed it.
			Buffer.BlockCopy(_MF_LITBLOCK, 113, _MF_MEMORY, 127200, 2);
			// Only the first 265 bytes of the 1024-byte name are copied. That is enough, because
			// the assembled name is at most 146 bytes and the remainder of those 265 bytes is the
			// space fill.
			Buffer.BlockCopy(_MF_MEMORY, 2475944, _MF_MEMORY, 2485832, 265);
			_MF_MEMORY[2486352 + 28] = 0;
			// The block at 2486352 receives 64-bit pointers to the copied name at offset 168 and
			// to offset 63496 at offset 160. Its byte 28 is cleared before the call.
			Comp5.Store64bit(Reference.GetPointer64(_MF_MEMORY, 2485832, 0, this), _MF_MEMORY, 2486352 + 168);
			Comp5.Store64bit(Reference.GetPointer64(_MF_MEMORY, 63496, 0, this), _MF_MEMORY, 2486352 + 160);
			_MF_CALLFH_jsnippets_0013431E(1, ref _MF_LCDATA);
			byte[] _MF_SOURCE1_5;
			int _MF_LENGTH3_3 = 0;
			int _MF_LOCALLENGTH_1 = 0;
			// The status now differs from the preset value, so the 24-byte literal at 1301 plus
			// the trimmed name is written as a message.
			if (0 != Alphanumeric.CompareAlphaToAlpha(_MF_MEMORY, 127200, _MF_LITBLOCK, 113, 2)) {
				byte[] _MF_SOURCETARGET_5 = _MF_LCDATA._MF_LCBLOCK;
				int _MF_SOURCEOFFSET_5 = 0;
				_MF_SOURCE1_5 = _MF_SOURCETARGET_5;
				byte[] _MF_TEXTEMP_20 = Intrinsic.TrimIBM(_MF_MEMORY, 2475944, 1024, 2);
				int _MF_SIZE10 = _MF_TEXTEMP_20.Length;
				int _MF_SIZE2_1 = 0;
				byte[] _MF_SOURCE2_4 = _MF_TEXTEMP_20;
				int _MF_LENGTH2_1 = 0;
				int _MF_LOCALLENGTH2 = 0;
				int _MF_NUM2_6 = 24;
				Alphanumeric.CopyBlock(_MF_SOURCE1_5, _MF_SOURCEOFFSET_5 + _MF_LENGTH3_3, _MF_LITBLOCK, 1301, _MF_NUM2_6);
				_MF_LENGTH3_3 = _MF_NUM2_6 + _MF_LENGTH3_3;
				// The trimmed name is clipped to the room left in the 4096-byte area. For example,
				// after the 24-byte prefix there are 4072 bytes of room, so a 40-byte name is
				// copied whole. That makes 64 bytes, and the extra literal byte brings the total
				// to 65.
				_MF_NUM2_6 = 4096 - _MF_LENGTH3_3;
				if (_MF_SIZE10 < _MF_NUM2_6) {
					_MF_NUM2_6 = _MF_SIZE10;
				}
				Alphanumeric.CopyBlock(_MF_SOURCE1_5, _MF_SOURCEOFFSET_5 + _MF_LENGTH3_3, _MF_SOURCE2_4, _MF_SIZE2_1, _MF_NUM2_6);
				_MF_LENGTH3_3 = _MF_NUM2_6 + _MF_LENGTH3_3;
				if (4096 > _MF_LENGTH3_3) {
					Alphanumeric.CopyBlock(_MF_SOURCE1_5, _MF_SOURCEOFFSET_5 + _MF_LENGTH3_3, _MF_LITBLOCK, 0, 1);
					_MF_LENGTH3_3 = 1 + _MF_LENGTH3_3;
				}
				_MF_PERFORM_1261562_17(ref _MF_LCDATA);
			} else {
				// The status was unchanged. The 31-byte literal at 1325 plus the trimmed name is
				// reported only when bcr(cca, ccb) returns true. The two lines below are written
				// either way.
				if (bcr(_MF_LCDATA.cca, _MF_LCDATA.ccb)) {
					byte[] _MF_SOURCETARGET_6 = _MF_LCDATA._MF_LCBLOCK;
					int _MF_SOURCEOFFSET_6 = 0;
					_MF_SOURCE1_5 = _MF_SOURCETARGET_6;
					byte[] _MF_TEXTEMP_21 = Intrinsic.TrimIBM(_MF_MEMORY, 2475944, 1024, 2);
					int _MF_SIZE10_1 = _MF_TEXTEMP_21.Length;
					int _MF_SIZE2_2 = 0;
					byte[] _MF_SOURCE2_5 = _MF_TEXTEMP_21;
					int _MF_LENGTH2_2 = 0;
					int _MF_LOCALLENGTH2_1 = 0;
					int _MF_NUM2_7 = 31;
					Alphanumeric.CopyBlock(_MF_SOURCE1_5, _MF_SOURCEOFFSET_6 + _MF_LENGTH3_3, _MF_LITBLOCK, 1325, _MF_NUM2_7);
					_MF_LENGTH3_3 = _MF_NUM2_7 + _MF_LENGTH3_3;
					_MF_NUM2_7 = 4096 - _MF_LENGTH3_3;
					if (_MF_SIZE10_1 < _MF_NUM2_7) {
						_MF_NUM2_7 = _MF_SIZE10_1;
					}
					Alphanumeric.CopyBlock(_MF_SOURCE1_5, _MF_SOURCEOFFSET_6 + _MF_LENGTH3_3, _MF_SOURCE2_5, _MF_SIZE2_2, _MF_NUM2_7);
					_MF_LENGTH3_3 = _MF_NUM2_7 + _MF_LENGTH3_3;
					if (4096 > _MF_LENGTH3_3) {
						Alphanumeric.CopyBlock(_MF_SOURCE1_5, _MF_SOURCEOFFSET_6 + _MF_LENGTH3_3, _MF_LITBLOCK, 0, 1);
						_MF_LENGTH3_3 = 1 + _MF_LENGTH3_3;
					}
					_MF_PERFORM_1261562_17(ref _MF_LCDATA);
				}
				byte[] _MF_SOURCETARGET_7 = _MF_MEMORY;
				// Each line is built at 2458600 from an 18-byte literal, the trimmed 128-byte
				// field clipped to 8157 minus the prefix length (8139 bytes of room), and the
				// 6-byte literal at 1374.
				int _MF_SOURCEOFFSET_7 = 2458600;
				byte[] _MF_SOURCE1_6 = _MF_SOURCETARGET_7;
				byte[] _MF_TEXTEMP_22 = Intrinsic.TrimIBM(_MF_MEMORY, 2394808, 128, 2);
				int _MF_SIZE10_2 = _MF_TEXTEMP_22.Length;
				int _MF_SIZE2_3 = 0;
				byte[] _MF_SOURCE2_6 = _MF_TEXTEMP_22;
				int _MF_LENGTH2_3 = 0;
				int _MF_LOCALLENGTH2_2 = 0;
				_MF_LENGTH3_3 = 0;
				_MF_LOCALLENGTH_1 = 0;
				int _MF_NUM2_8 = 18;
				Alphanumeric.CopyBlock(_MF_SOURCE1_6, _MF_SOURCEOFFSET_7 + _MF_LENGTH3_3, _MF_LITBLOCK, 1356, _MF_NUM2_8);
				_MF_LENGTH3_3 = _MF_NUM2_8 + _MF_LENGTH3_3;
				_MF_NUM2_8 = 8157 - _MF_LENGTH3_3;
				if (_MF_SIZE10_2 < _MF_NUM2_8) {
					_MF_NUM2_8 = _MF_SIZE10_2;
				}
				Alphanumeric.CopyBlock(_MF_SOURCE1_6, _MF_SOURCEOFFSET_7 + _MF_LENGTH3_3, _MF_SOURCE2_6, _MF_SIZE2_3, _MF_NUM2_8);
				_MF_LENGTH3_3 = _MF_NUM2_8 + _MF_LENGTH3_3;
				_MF_NUM2_8 = 6;
				Alphanumeric.CopyBlock(_MF_SOURCE1_6, _MF_SOURCEOFFSET_7 + _MF_LENGTH3_3, _MF_LITBLOCK, 1374, _MF_NUM2_8);
				_MF_LENGTH3_3 = _MF_NUM2_8 + _MF_LENGTH3_3;
				// _MF_PERFORM_1261562_9 consumes the line just built at 2458600. It must run
				// before the next line overwrites that area.
				_MF_PERFORM_1261562_9(ref _MF_LCDATA);
				byte[] _MF_SOURCETARGET_8 = _MF_MEMORY;
				int _MF_SOURCEOFFSET_8 = 2458600;
				byte[] _MF_SOURCE1_7 = _MF_SOURCETARGET_8;
				byte[] _MF_TEXTEMP_23 = Intrinsic.TrimIBM(_MF_MEMORY, 2394808, 128, 2);
				int _MF_SIZE10_3 = _MF_TEXTEMP_23.Length;
				int _MF_SIZE2_4 = 0;
				byte[] _MF_SOURCE2_7 = _MF_TEXTEMP_23;
				int _MF_LENGTH2_4 = 0;
				int _MF_LOCALLENGTH2_3 = 0;
				_MF_LENGTH3_3 = 0;
				_MF_LOCALLENGTH_1 = 0;
				int _MF_NUM2_9 = 18;
				Alphanumeric.CopyBlock(_MF_SOURCE1_7, _MF_SOURCEOFFSET_8 + _MF_LENGTH3_3, _MF_LITBLOCK, 1380, _MF_NUM2_9);
				_MF_LENGTH3_3 = _MF_NUM2_9 + _MF_LENGTH3_3;
				_MF_NUM2_9 = 8157 - _MF_LENGTH3_3;
				if (_MF_SIZE10_3 < _MF_NUM2_9) {
					_MF_NUM2_9 = _MF_SIZE10_3;
				}
				Alphanumeric.CopyBlock(_MF_SOURCE1_7, _MF_SOURCEOFFSET_8 + _MF_LENGTH3_3, _MF_SOURCE2_7, _MF_SIZE2_4, _MF_NUM2_9);
				_MF_LENGTH3_3 = _MF_NUM2_9 + _MF_LENGTH3_3;
				_MF_NUM2_9 = 6;
				Alphanumeric.CopyBlock(_MF_SOURCE1_7, _MF_SOURCEOFFSET_8 + _MF_LENGTH3_3, _MF_LITBLOCK, 1374, _MF_NUM2_9);
				_MF_LENGTH3_3 = _MF_NUM2_9 + _MF_LENGTH3_3;
				// After the second line is built, _MF_PERFORM_1261562_9 is performed twice in a
				// row.
				_MF_PERFORM_1261562_9(ref _MF_LCDATA);
				_MF_PERFORM_1261562_9(ref _MF_LCDATA);
				// After the lines, the file routine is called again, this time with argument 128.
				_MF_CALLFH_jsnippets_0013431E(128, ref _MF_LCDATA);
			}
			// This false result covers both the failed-status path and the unchanged-status path.
			return false;
		}
		// True only when both names already exist and _MF_PERFORM_1261562_22 has already reported
		// that.
		return true;
	}
	/// <summary>
	/// Works like _MF_PERFORM_1261562_22 with the same suffixes, messages and return rules. It uses
	/// the 7-byte prefix at literal 1398 and its own buffer at 2476968, which starts directly after
	/// the 1024-byte buffer at 2475944.
	/// </summary>
	[SpecialName]
	private bool _MF_PERFORM_1261562_21(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_MEMORY = _MF_WSBLOCK;
		Alphanumeric.InitBlock(_MF_MEMORY, 2476968, 32, 1024);
		byte[] _MF_SOURCETARGET = _MF_MEMORY;
		int _MF_SOURCEOFFSET = 2476968;
		byte[] _MF_SOURCE1 = _MF_SOURCETARGET;
		int _MF_LENGTH3 = 0;
		int _MF_LOCALLENGTH = 0;
		int _MF_NUM2 = 7;
		Alphanumeric.CopyBlock(_MF_SOURCE1, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_LITBLOCK, 1398, _MF_NUM2);
		_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
		byte[] _MF_SRCARR = _MF_MEMORY;
		int _MF_OFFSET = 2394808;
		byte[] _MF_ARR = _MF_SRCARR;
		int _MF_INDEX = 0;
		do {
			if (32 == _MF_ARR[_MF_OFFSET + _MF_INDEX]) {
				break;
			}
			_MF_INDEX = 1 + _MF_INDEX;
		} while (128 > _MF_INDEX);
		_MF_NUM2 = _MF_INDEX;
		Alphanumeric.CopyBlock(_MF_SOURCE1, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_MEMORY, 2394808, _MF_NUM2);
		_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
		_MF_NUM2 = 4;
		Alphanumeric.CopyBlock(_MF_SOURCE1, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_LITBLOCK, 1200, _MF_NUM2);
		_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
		// The maximum length is 7 + 128 + 4 = 139, so the one-byte literal is always appended.
		if (1024 > _MF_LENGTH3) {
			Alphanumeric.CopyBlock(_MF_SOURCE1, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_LITBLOCK, 43, 1);
			_MF_LENGTH3 = 1 + _MF_LENGTH3;
		}
		// This check uses the 2476968 buffer, so the name built by _MF_PERFORM_1261562_22 is left
		// untouched.
		bbx = FileAPI.CBL_CHECK_FILE_EXIST(new Reference(_MF_MEMORY, 2476968, 1024, (-1744830464)), new Reference(_MF_LCDATA._MF_LCBLOCK, 4096, 16, (-1744830464)));
		if (0L == bbx) {
			Alphanumeric.InitBlock(_MF_MEMORY, 2476968, 32, 1024);
			byte[] _MF_SOURCETARGET_1 = _MF_MEMORY;
			_MF_SOURCEOFFSET = 2476968;
			byte[] _MF_SOURCE1_1 = _MF_SOURCETARGET_1;
			_MF_LENGTH3 = 0;
			_MF_LOCALLENGTH = 0;
			_MF_NUM2 = 7;
			Alphanumeric.CopyBlock(_MF_SOURCE1_1, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_LITBLOCK, 1398, _MF_NUM2);
			_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
			byte[] _MF_SRCARR_1 = _MF_MEMORY;
			_MF_OFFSET = 2394808;
			byte[] _MF_ARR_1 = _MF_SRCARR_1;
			_MF_INDEX = 0;
			do {
				if (32 == _MF_ARR_1[_MF_OFFSET + _MF_INDEX]) {
					break;
				}
				_MF_INDEX = 1 + _MF_INDEX;
			} while (128 > _MF_INDEX);
			_MF_NUM2 = _MF_INDEX;
			Alphanumeric.CopyBlock(_MF_SOURCE1_1, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_MEMORY, 2394808, _MF_NUM2);
			_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
			_MF_NUM2 = 12;
			Alphanumeric.CopyBlock(_MF_SOURCE1_1, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_LITBLOCK, 1204, _MF_NUM2);
			_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
			// Even with the 7-byte prefix the name is at most 147 bytes, so this byte is always
			// added.
			if (1024 > _MF_LENGTH3) {
				Alphanumeric.CopyBlock(_MF_SOURCE1_1, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_LITBLOCK, 43, 1);
				_MF_LENGTH3 = 1 + _MF_LENGTH3;
			}
			bbx = FileAPI.CBL_CHECK_FILE_EXIST(new Reference(_MF_MEMORY, 2476968, 1024, (-1744830464)), new Reference(_MF_LCDATA._MF_LCBLOCK, 4096, 16, (-1744830464)));
			// The message follows the same layout as in _MF_PERFORM_1261562_22 but repeats the
			// 7-byte prefix. Its length is at most 355 bytes.
			if (0L == bbx) {
				byte[] _MF_SOURCETARGET_2 = _MF_LCDATA._MF_LCBLOCK;
				_MF_SOURCEOFFSET = 0;
				byte[] _MF_SOURCE1_2 = _MF_SOURCETARGET_2;
				_MF_LENGTH3 = 0;
				_MF_LOCALLENGTH = 0;
				_MF_NUM2 = 39;
				Alphanumeric.CopyBlock(_MF_SOURCE1_2, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_LITBLOCK, 1216, _MF_NUM2);
				_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
				_MF_NUM2 = 7;
				Alphanumeric.CopyBlock(_MF_SOURCE1_2, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_LITBLOCK, 1398, _MF_NUM2);
				_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
				byte[] _MF_SRCARR_2 = _MF_MEMORY;
				_MF_OFFSET = 2394808;
				byte[] _MF_ARR_2 = _MF_SRCARR_2;
				_MF_INDEX = 0;
				do {
					if (32 == _MF_ARR_2[_MF_OFFSET + _MF_INDEX]) {
						break;
					}
					_MF_INDEX = 1 + _MF_INDEX;
				} while (128 > _MF_INDEX);
				_MF_NUM2 = _MF_INDEX;
				Alphanumeric.CopyBlock(_MF_SOURCE1_2, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_MEMORY, 2394808, _MF_NUM2);
				_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
				_MF_NUM2 = 9;
				Alphanumeric.CopyBlock(_MF_SOURCE1_2, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_LITBLOCK, 1255, _MF_NUM2);
				_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
				_MF_NUM2 = 7;
				Alphanumeric.CopyBlock(_MF_SOURCE1_2, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_LITBLOCK, 1398, _MF_NUM2);
				_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
				byte[] _MF_SRCARR_3 = _MF_MEMORY;
				_MF_OFFSET = 2394808;
				byte[] _MF_ARR_3 = _MF_SRCARR_3;
				_MF_INDEX = 0;
				do {
					if (32 == _MF_ARR_3[_MF_OFFSET + _MF_INDEX]) {
						break;
					}
					_MF_INDEX = 1 + _MF_INDEX;
				} while (128 > _MF_INDEX);
				_MF_NUM2 = _MF_INDEX;
				Alphanumeric.CopyBlock(_MF_SOURCE1_2, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_MEMORY, 2394808, _MF_NUM2);
				_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
				_MF_NUM2 = 13;
				Alphanumeric.CopyBlock(_MF_SOURCE1_2, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_LITBLOCK, 1264, _MF_NUM2);
				_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
				_MF_NUM2 = 24;
				Alphanumeric.CopyBlock(_MF_SOURCE1_2, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_LITBLOCK, 1277, _MF_NUM2);
				_MF_LENGTH3 = _MF_NUM2 + _MF_LENGTH3;
				if (4096 > _MF_LENGTH3) {
					Alphanumeric.CopyBlock(_MF_SOURCE1_2, _MF_SOURCEOFFSET + _MF_LENGTH3, _MF_LITBLOCK, 0, 1);
					_MF_LENGTH3 = 1 + _MF_LENGTH3;
				}
				_MF_PERFORM_1261562_17(ref _MF_LCDATA);
				_MF_LCDATA._MF_RETTEMP = bbx;
				return true;
			}
		}
		// The buffer at 2476968 holds the last name checked, and _MF_PERFORM_1261562_14 copies it
		// from there.
		return false;
	}
	/// <summary>
	/// Mirrors _MF_PERFORM_1261562_15 for the name built by _MF_PERFORM_1261562_21, using a 28-byte
	/// or 31-byte message prefix. Its two lines use an upper-cased copy of the 128-byte field
	/// instead of a trimmed one.
	/// </summary>
	[SpecialName]
	private bool _MF_PERFORM_1261562_14(ref _MF_LCTYPE_1 _MF_LCDATA) {
		byte[] _MF_MEMORY = _MF_WSBLOCK;
		if (!_MF_PERFORM_1261562_21(ref _MF_LCDATA)) {
			Buffer.BlockCopy(_MF_LITBLOCK, 113, _MF_MEMORY, 127200, 2);
			// At most 148 bytes of name are meaningful, so 265 bytes cover the name plus space
			// fill.
			Buffer.BlockCopy(_MF_MEMORY, 2476968, _MF_MEMORY, 2485832, 265);
			_MF_MEMORY[2486352 + 28] = 0;
			Comp5.Store64bit(Reference.GetPointer64(_MF_MEMORY, 2485832, 0, this), _MF_MEMORY, 2486352 + 168);
			Comp5.Store64bit(Reference.GetPointer64(_MF_MEMORY, 63496, 0, this), _MF_MEMORY, 2486352 + 160);
			_MF_CALLFH_jsnippets_0013431E(1, ref _MF_LCDATA);
			byte[] _MF_SOURCE1_5;
			int _MF_LENGTH3_4 = 0;
			int _MF_LOCALLENGTH_2 = 0;
			// The status changed during the call, so the 28-byte literal at 1405 plus the trimmed
			// name is reported, clipped to 4096 bytes.
			if (0 != Alphanumeric.CompareAlphaToAlpha(_MF_MEMORY, 127200, _MF_LITBLOCK, 113, 2)) {
				byte[] _MF_SOURCETARGET_5 = _MF_LCDATA._MF_LCBLOCK;
				int _MF_SOURCEOFFSET_5 = 0;
				_MF_SOURCE1_5 = _MF_SOURCETARGET_5;
				byte[] _MF_TEXTEMP_20 = Intrinsic.TrimIBM(_MF_MEMORY, 2476968, 1024, 2);
				int _MF_SIZE10_1 = _MF_TEXTEMP_20.Length;
				int _MF_SIZE2_1 = 0;
				byte[] _MF_SOURCE2_4 = _MF_TEXTEMP_20;
				int _MF_LENGTH2_4 = 0;
				int _MF_LOCALLENGTH2_4 = 0;
				int _MF_NUM2_6 = 28;
				Alphanumeric.CopyBlock(_MF_SOURCE1_5, _MF_SOURCEOFFSET_5 + _MF_LENGTH3_4, _MF_LITBLOCK, 1405, _MF_NUM2_6);
				_MF_LENGTH3_4 = _MF_NUM2_6 + _MF_LENGTH3_4;
				_MF_NUM2_6 = 4096 - _MF_LENGTH3_4;
				if (_MF_SIZE10_1 < _MF_NUM2_6) {
					_MF_NUM2_6 = _MF_SIZE10_1;
				}
				Alphanumeric.CopyBlock(_MF_SOURCE1_5, _MF_SOURCEOFFSET_5 + _MF_LENGTH3_4, _MF_SOURCE2_4, _MF_SIZE2_1, _MF_NUM2_6);
				_MF_LENGTH3_4 = _MF_NUM2_6 + _MF_LENGTH3_4;
				if (4096 > _MF_LENGTH3_4) {
					Alphanumeric.CopyBlock(_MF_SOURCE1_5, _MF_SOURCEOFFSET_5 + _MF_LENGTH3_4, _MF_LITBLOCK, 0, 1);
					_MF_LENGTH3_4 = 1 + _MF_LENGTH3_4;
				}
				_MF_PERFORM_1261562_17(ref _MF_LCDATA);
			} else {
				// The reporting rule is the same as in _MF_PERFORM_1261562_15: the 31-byte literal
				// at 1433 plus the trimmed name is written only when bcr(cca, ccb) returns true.
				if (bcr(_MF_LCDATA.cca, _MF_LCDATA.ccb)) {
					byte[] _MF_SOURCETARGET_6 = _MF_LCDATA._MF_LCBLOCK;
					int _MF_SOURCEOFFSET_6 = 0;
					_MF_SOURCE1_5 = _MF_SOURCETARGET_6;
					byte[] _MF_TEXTEMP_21 = Intrinsic.TrimIBM(_MF_MEMORY, 2476968, 1024, 2);
					int _MF_SIZE10_2 = _MF_TEXTEMP_21.Length;
					int _MF_SIZE2_2 = 0;
					byte[] _MF_SOURCE2_5 = _MF_TEXTEMP_21;
					int _MF_LENGTH2_5 = 0;
					int _MF_LOCALLENGTH2_5 = 0;
					int _MF_NUM2_7 = 31;
					Alphanumeric.CopyBlock(_MF_SOURCE1_5, _MF_SOURCEOFFSET_6 + _MF_LENGTH3_4, _MF_LITBLOCK, 1433, _MF_NUM2_7);
					_MF_LENGTH3_4 = _MF_NUM2_7 + _MF_LENGTH3_4;
					_MF_NUM2_7 = 4096 - _MF_LENGTH3_4;
					if (_MF_SIZE10_2 < _MF_NUM2_7) {
						_MF_NUM2_7 = _MF_SIZE10_2;
					}
					Alphanumeric.CopyBlock(_MF_SOURCE1_5, _MF_SOURCEOFFSET_6 + _MF_LENGTH3_4, _MF_SOURCE2_5, _MF_SIZE2_2, _MF_NUM2_7);
					_MF_LENGTH3_4 = _MF_NUM2_7 + _MF_LENGTH3_4;
					if (4096 > _MF_LENGTH3_4) {
						Alphanumeric.CopyBlock(_MF_SOURCE1_5, _MF_SOURCEOFFSET_6 + _MF_LENGTH3_4, _MF_LITBLOCK, 0, 1);
						_MF_LENGTH3_4 = 1 + _MF_LENGTH3_4;
					}
					_MF_PERFORM_1261562_17(ref _MF_LCDATA);
				}
				byte[] _MF_SOURCETARGET_7 = _MF_MEMORY;
				int _MF_SOURCEOFFSET_7 = 2458600;
				byte[] _MF_SOURCE1_6 = _MF_SOURCETARGET_7;
				// The upper-cased copy is not trimmed. Only its bytes before the first space are
				// used, so an embedded space cuts the value short.
				byte[] _MF_TEXTEMP_22 = Intrinsic.ToUpper(_MF_MEMORY, 2394808, 128, this);
				int _MF_SIZE10_3 = _MF_TEXTEMP_22.Length;
				int _MF_SIZE2_3 = 0;
				byte[] _MF_SOURCE2_6 = _MF_TEXTEMP_22;
				int _MF_LENGTH2_6 = 0;
				int _MF_LOCALLENGTH2_6 = 0;
				_MF_LENGTH3_4 = 0;
				_MF_LOCALLENGTH_2 = 0;
				int _MF_NUM2_8 = 26;
				Alphanumeric.CopyBlock(_MF_SOURCE1_6, _MF_SOURCEOFFSET_7 + _MF_LENGTH3_4, _MF_LITBLOCK, 1464, _MF_NUM2_8);
				_MF_LENGTH3_4 = _MF_NUM2_8 + _MF_LENGTH3_4;
				_MF_NUM2_8 = _MF_SIZE10_3;
				byte[] _MF_SRCARR_6 = _MF_TEXTEMP_22;
				int _MF_OFFSET_5 = 0;
				byte[] _MF_ARR_6 = _MF_SRCARR_6;
				int _MF_INDEX_5 = 0;
				int _MF_NUM1_5 = 0;
				// The scan is skipped for a zero-length copy, which leaves the index at 0 and
				// copies nothing. Otherwise the index stops at the first space or at the copy's
				// length.
				if (0 != _MF_NUM2_8) {
					do {
						if (32 == _MF_ARR_6[_MF_OFFSET_5 + _MF_INDEX_5]) {
							break;
						}
						_MF_INDEX_5 = 1 + _MF_INDEX_5;
					} while (_MF_NUM2_8 > _MF_INDEX_5);
				}
				// The copied length is the smaller of the index and 8157 minus 26. For example,
				// "MYPROG" followed by spaces gives 6, and 6 is less than 8131.
				_MF_NUM2_8 = 8157 - _MF_LENGTH3_4;
				if (_MF_INDEX_5 < _MF_NUM2_8) {
					_MF_NUM2_8 = _MF_INDEX_5;
				}
				Alphanumeric.CopyBlock(_MF_SOURCE1_6, _MF_SOURCEOFFSET_7 + _MF_LENGTH3_4, _MF_SOURCE2_6, _MF_SIZE2_3, _MF_NUM2_8);
				_MF_LENGTH3_4 = _MF_NUM2_8 + _MF_LENGTH3_4;
				// This first line has no closing literal. It ends right after the upper-cased
				// value.
				_MF_PERFORM_1261562_9(ref _MF_LCDATA);
				byte[] _MF_SOURCETARGET_8 = _MF_MEMORY;
				int _MF_SOURCEOFFSET_8 = 2458600;
				byte[] _MF_SOURCE1_7 = _MF_SOURCETARGET_8;
				byte[] _MF_TEXTEMP_23 = Intrinsic.ToUpper(_MF_MEMORY, 2394808, 128, this);
				int _MF_SIZE10_4 = _MF_TEXTEMP_23.Length;
				int _MF_SIZE2_4 = 0;
				byte[] _MF_SOURCE2_7 = _MF_TEXTEMP_23;
				int _MF_LENGTH2_7 = 0;
				int _MF_LOCALLENGTH2_7 = 0;
				_MF_LENGTH3_4 = 0;
				_MF_LOCALLENGTH_2 = 0;
				int _MF_NUM2_9 = 18;
				Alphanumeric.CopyBlock(_MF_SOURCE1_7, _MF_SOURCEOFFSET_8 + _MF_LENGTH3_4, _MF_LITBLOCK, 1490, _MF_NUM2_9);
				_MF_LENGTH3_4 = _MF_NUM2_9 + _MF_LENGTH3_4;
				_MF_NUM2_9 = _MF_SIZE10_4;
				byte[] _MF_SRCARR_7 = _MF_TEXTEMP_23;
				int _MF_OFFSET_6 = 0;
				byte[] _MF_ARR_7 = _MF_SRCARR_7;
				int _MF_INDEX_6 = 0;
				int _MF_NUM1_6 = 0;
				if (0 != _MF_NUM2_9) {
					do {
						if (32 == _MF_ARR_7[_MF_OFFSET_6 + _MF_INDEX_6]) {
							break;
						}
						_MF_INDEX_6 = 1 + _MF_INDEX_6;
					} while (_MF_NUM2_9 > _MF_INDEX_6);
				}
				_MF_NUM2_9 = 8157 - _MF_LENGTH3_4;
				if (_MF_INDEX_6 < _MF_NUM2_9) {
					_MF_NUM2_9 = _MF_INDEX_6;
				}
				Alphanumeric.CopyBlock(_MF_SOURCE1_7, _MF_SOURCEOFFSET_8 + _MF_LENGTH3_4, _MF_SOURCE2_7, _MF_SIZE2_4, _MF_NUM2_9);
				_MF_LENGTH3_4 = _MF_NUM2_9 + _MF_LENGTH3_4;
				_MF_NUM2_9 = 9;
				// The second line ends with the 9-byte literal at 1508. This differs from
				// _MF_PERFORM_1261562_15, which ends both of its lines with the 6-byte literal at
				// 1374.
				Alphanumeric.CopyBlock(_MF_SOURCE1_7, _MF_SOURCEOFFSET_8 + _MF_LENGTH3_4, _MF_LITBLOCK, 1508, _MF_NUM2_9);
				_MF_LENGTH3_4 = _MF_NUM2_9 + _MF_LENGTH3_4;
				_MF_PERFORM_1261562_9(ref _MF_LCDATA);
				_MF_PERFORM_1261562_9(ref _MF_LCDATA);
				// The sequence ends the same way as in _MF_PERFORM_1261562_15:
				// _MF_PERFORM_1261562_9 is performed twice, then the routine is called with
				// argument 128.
				_MF_CALLFH_jsnippets_0013431E(128, ref _MF_LCDATA);
			}
			// Every path that reaches the file routine returns false. True is returned only when
			// both names already exist.
			return false;
		}
		return true;
	}
}
}
