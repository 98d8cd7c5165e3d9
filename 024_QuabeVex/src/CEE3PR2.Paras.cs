using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

/// <summary>CEE3PR2's set-up paragraph and its literal pool.</summary>
public partial class CEE3PR2
{
	static CEE3PR2()
	{
		_MF_LITBLOCK = new byte[] {
			0x00, 0x00, 0x00, 0x03, // 0 CODESET length of the facility ID
			0x40,                   // 4 the blank that fills the parameter area (+24) when no text is there
			0x00, 0x00, 0x00, 0x64, // 5 100, the area's length: the trailing-blank trim starts there
			0x00, 0x00, 0x00, 0x00, // 9 0, where the trim stops
			0x00, 0x01,             // 13 severity 1
			0x0E, 0x41,             // 15 message 3649 (CEE3I1): the parameter string was too long and was not returned
			0xC3, 0xC5, 0xC5,       // 17 facility ID 'CEE' (EBCDIC)
			0x00                    // 20 the all-zero feedback code
		};
	}

	/// <summary>Finds whether the caller is an ASCII program (CGPIINFO answers 3) and clears the feedback code.</summary>
	[SpecialName]
	private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		parentAsciiFlag = 0;
		reserved = 2;
		byte[] query = new byte[2];
		Comp5.Store16bit((short)reserved, query, 0);
		returnCode = ((CGPIINFO)(_MF_CIPTR_3 ?? (_MF_CIPTR_3 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
		reserved = (ushort)Comp5.Load32bitU(query, 0, 2);
		if (reserved == 3)
		{
			parentAsciiFlag = 1;
		}
		Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
	}
}
