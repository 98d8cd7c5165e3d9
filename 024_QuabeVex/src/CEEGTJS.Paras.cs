using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

/// <summary>CEEGTJS's set-up paragraph and its literal pool.</summary>
public partial class CEEGTJS
{
	static CEEGTJS()
	{
		_MF_LITBLOCK = new byte[] {
			0x00, 0x00, 0x00, 0x03, // 0 CODESET length of the facility ID
			0x00, 0x03,             // 4 severity 3
			0x0E, 0xA9,             // 6 message 3753 (CEE3L9): an argument is missing or not valid
			0xC3, 0xC5, 0xC5,       // 8 facility ID 'CEE' (EBCDIC)
			0x00, 0x00, 0x00, 0x01, // 11 function code 1; lookup status 1 (the symbol is not defined)
			0x00, 0x00, 0x00, 0xFF, // 15 CODESET length of the 255-byte name/value area
			0x00, 0x01,             // 19 severity 1 (symbol not found); the request's first value length
			0xC7, 0xC5, 0xE3,       // 21 'GET', the symbol service's request
			0x00, 0x03,             // 24 severity 3
			0x0E, 0xAB,             // 26 message 3755 (CEE3LB): the symbol service is not available
			0x0E, 0xAA,             // 28 message 3754 (CEE3LA): the symbol was not found
			0x00,                   // 30 the all-zero feedback code
			0x00, 0x00, 0x00, 0x00  // 31 lookup status 0 (found)
		};
	}

	/// <summary>Finds whether the caller is an ASCII program (CGPIINFO answers 3) and clears the feedback code.</summary>
	[SpecialName]
	private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		parentIsAsciiFlag = 0;
		reservedHalfword = 2;
		byte[] query = new byte[2];
		Comp5.Store16bit((short)reservedHalfword, query, 0);
		returnCode = ((CGPIINFO)(_MF_CIPTR_8 ?? (_MF_CIPTR_8 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
		reservedHalfword = (ushort)Comp5.Load32bitU(query, 0, 2);
		if (reservedHalfword == 3)
		{
			parentIsAsciiFlag = 1;
		}
		Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
	}
}
