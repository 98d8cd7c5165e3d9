using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

/// <summary>CEE3USR's set-up paragraph and its literal pool.</summary>
public partial class CEE3USR
{
	static CEE3USR()
	{
		_MF_LITBLOCK = new byte[] {
			0x00, 0x00, 0x00, 0x03, // 0 CODESET length of the facility ID
			0x00, 0x00, 0x00, 0x01, // 4 function 1 (set) and field 1 (the first user word, +656)
			0x00, 0x00, 0x00, 0x02, // 8 function 2 (query) and field 2 (the second user word, +660)
			0x00, 0x03,             // 12 severity 3
			0x0E, 0xA0,             // 14 message 3744 (CEE3L0): the function code is not 1 or 2
			0x0E, 0xA1,             // 16 message 3745 (CEE3L1): the field number is not 1 or 2
			0xC3, 0xC5, 0xC5,       // 18 facility ID 'CEE' (EBCDIC)
			0x00                    // 21 the all-zero feedback code
		};
	}

	/// <summary>
	/// Finds whether the caller is an ASCII program (CGPIINFO answers 3), clears the feedback code
	/// and checks the function code and the field number (each 1 or 2).
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		parentIsAsciiFlag = 0;
		workArea = 2;
		byte[] query = new byte[2];
		Comp5.Store16bit((short)workArea, query, 0);
		returnCode = ((CGPIINFO)(_MF_CIPTR_2 ?? (_MF_CIPTR_2 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
		workArea = (ushort)Comp5.Load32bitU(query, 0, 2);
		if (workArea == 3)
		{
			parentIsAsciiFlag = 1;
		}
		Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
		int message = 0;
		if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_PARM3, _MF_LCDATA._MF_PARM3O, _MF_LITBLOCK, 4, 4) != 0
			&& Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_PARM3, _MF_LCDATA._MF_PARM3O, _MF_LITBLOCK, 8, 4) != 0)
		{
			message = 14;
		}
		else if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_PARM5, _MF_LCDATA._MF_PARM5O, _MF_LITBLOCK, 4, 4) != 0
			&& Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_PARM5, _MF_LCDATA._MF_PARM5O, _MF_LITBLOCK, 8, 4) != 0)
		{
			message = 16;
		}
		if (message != 0)
		{
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 12, 2);
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, message, 2);
			Buffer.BlockCopy(_MF_LITBLOCK, 18, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
			_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = (byte)89;
		}
	}
}
