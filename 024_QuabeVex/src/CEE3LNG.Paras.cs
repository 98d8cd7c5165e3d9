using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

/// <summary>
/// CEE3LNG's set-up paragraph and its literal pool. MF-LE-EXTERNAL +336 counts the languages on
/// the stack and +338 holds them (3 bytes each, the current one first); WS 16 holds the caller's
/// language in upper case for the set (1) and push (3) functions.
/// </summary>
public partial class CEE3LNG
{
	static CEE3LNG()
	{
		_MF_LITBLOCK = new byte[] {
			0x00, 0x00, 0x00, 0x03, // 0 CODESET length of the facility ID and of a language
			0x00, 0x02,             // 4 severity 2
			0x0D, 0x78,             // 6 message 3448 (CEE3BO): the only language on the stack cannot be popped
			0xC3, 0xC5, 0xC5,       // 8 facility ID 'CEE' (EBCDIC)
			0xC5, 0xD5, 0xE4,       // 11 'ENU', mixed-case US English
			0xE4, 0xC5, 0xD5,       // 14 'UEN', upper-case US English
			0xD1, 0xD7, 0xD5,       // 17 'JPN', Japanese
			0x00, 0x03,             // 20 severity 3
			0x0D, 0x7A,             // 22 message 3450 (CEE3BQ): the language is not available
			0x0D, 0x79,             // 24 message 3449 (CEE3BP): the function code is not 1 to 4
			0x00                    // 26 the all-zero feedback code
		};
	}

	/// <summary>
	/// Finds whether the caller is an ASCII program (CGPIINFO answers 3) and then turns its
	/// language into EBCDIC (169_2 turns it back), clears the feedback code, checks the function
	/// code and keeps the language, in upper case, at WS 16.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] _MF_LINKAGE = _MF_WSBLOCK;
		parentIsAscii = 0;
		wsFiller = 2;
		byte[] query = new byte[2];
		Comp5.Store16bit((short)wsFiller, query, 0);
		returnCode = ((CGPIINFO)(_MF_CIPTR_3 ?? (_MF_CIPTR_3 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
		wsFiller = (ushort)Comp5.Load32bitU(query, 0, 2);
		if (wsFiller == 3)
		{
			parentIsAscii = 1;
			codesetFunction = 1;
			Alphanumeric.CopyBlock(_MF_LINKAGE, 24, _MF_LITBLOCK, 0, 4);
			returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_4 ?? (_MF_CIPTR_4 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this))))._CODESET(ref codesetFunction, new Reference(_MF_LINKAGE, 24, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_Language, _MF_LCDATA._MF_LNKO_Language, 3, -1207959552));
		}
		Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
		int function = CompX.Load32bitS(_MF_LCDATA._MF_LINK_Func, _MF_LCDATA._MF_LNKO_Func, 4);
		if (function < 1 || function > 4)
		{
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 20, 2);
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 24, 2);
			Buffer.BlockCopy(_MF_LITBLOCK, 8, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
			_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
		}
		else if (function == 1 || function == 3)
		{
			byte[] upper = Intrinsic.ToUpperE(_MF_LCDATA._MF_LINK_Language, _MF_LCDATA._MF_LNKO_Language, 3);
			Alphanumeric.MoveAlphaToAlphaE(upper, 0, _MF_LINKAGE, 16, upper.Length, 3);
		}
	}
}
