using System;
using QuabeVex.COBOL.Program;

	public partial class Utf8Converter
	{
		// The conversions run through CBL_STRING_CONVERT (encodings: 0 the run unit's character set,
		// 1 UTF-16, 2 UTF-16 big-endian, 3 UTF-8). The 8200-byte local storage is its target: an
		// 8192-byte buffer, the 4-byte COMP-X room/length at 8192 and the 4-byte COMP-X position at
		// 8196. The result replaces the text and its length; the return value is the routine's status
		// (0, 1 unknown encoding, 2 the result does not fit), and text and length stay as they were
		// unless it is 0. Count holds the source encoding, Limit the target encoding.

		/// <summary>UTF-8 to the encoding the caller gives in Option.</summary>
		[System.Runtime.CompilerServices.SpecialName]
		private bool _MF_PERFORM_79812_3(ref _MF_LCTYPE_1 _MF_LCDATA) {
		_MF_LCDATA.Count = 3;
		_MF_LCDATA.Limit = _MF_LCDATA.Option;
		_MF_PERFORM_79812_10(ref _MF_LCDATA);
		return true;
		}

		/// <summary>
		/// UTF-8 to the OEM character set: the run unit's set is switched to OEM (PC_WIN_SET_CHARSET 1)
		/// for the conversion, then set back to what the switch reported (1 OEM, 0 ANSI).
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		private bool _MF_PERFORM_79812_4(ref _MF_LCTYPE_1 _MF_LCDATA) {
		_MF_LCDATA.Valid = (UInt32)QuabeVex.COBOL.Runtime.CharAPI.PC_WIN_SET_CHARSET(1);
		_MF_LCDATA.Count = 3;
		_MF_LCDATA.Limit = 0;
		_MF_PERFORM_79812_10(ref _MF_LCDATA);
		QuabeVex.COBOL.Runtime.CharAPI.PC_WIN_SET_CHARSET((Int32)_MF_LCDATA.Valid);
		return true;
		}

		/// <summary>The OEM character set to UTF-8, under the same switch as _4.</summary>
		[System.Runtime.CompilerServices.SpecialName]
		private bool _MF_PERFORM_79812_5(ref _MF_LCTYPE_1 _MF_LCDATA) {
		_MF_LCDATA.Valid = (UInt32)QuabeVex.COBOL.Runtime.CharAPI.PC_WIN_SET_CHARSET(1);
		_MF_LCDATA.Count = 0;
		_MF_LCDATA.Limit = 3;
		_MF_PERFORM_79812_10(ref _MF_LCDATA);
		QuabeVex.COBOL.Runtime.CharAPI.PC_WIN_SET_CHARSET((Int32)_MF_LCDATA.Valid);
		return true;
		}

		/// <summary>The encoding the caller gives in Option to UTF-8.</summary>
		[System.Runtime.CompilerServices.SpecialName]
		private bool _MF_PERFORM_79812_6(ref _MF_LCTYPE_1 _MF_LCDATA) {
		_MF_LCDATA.Count = _MF_LCDATA.Option;
		_MF_LCDATA.Limit = 3;
		_MF_PERFORM_79812_10(ref _MF_LCDATA);
		return true;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private bool _MF_PERFORM_79812_10(ref _MF_LCTYPE_1 _MF_LCDATA) {
		QuabeVex.COBOL.Program.CompX.Store32bit(8192, _MF_LCDATA._MF_LCBLOCK, 8192);
		_MF_LCDATA._MF_RETTEMP = QuabeVex.COBOL.Runtime.StringAPI.CBL_STRING_CONVERT(
			new Reference(_MF_LCDATA.Data, _MF_LCDATA.DataOffset, (Int32)_MF_LCDATA.DataLength, -1744830464),
			_MF_LCDATA.DataLength, _MF_LCDATA.Count,
			new Reference(_MF_LCDATA._MF_LCBLOCK, 0, 8192, -1744830464),
			new Reference(_MF_LCDATA._MF_LCBLOCK, 8192, 4, 168345603),
			_MF_LCDATA.Limit, 0u,
			new Reference(_MF_LCDATA._MF_LCBLOCK, 8196, 4, 168345603));
		if( _MF_LCDATA._MF_RETTEMP == 0)
		{
			_MF_LCDATA.DataLength = QuabeVex.COBOL.Program.CompX.Load32bit(_MF_LCDATA._MF_LCBLOCK, 8192);
			QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.Data, _MF_LCDATA.DataOffset, _MF_LCDATA._MF_LCBLOCK, 0, (Int32)_MF_LCDATA.DataLength);
		}
		return true;
		}
	}
