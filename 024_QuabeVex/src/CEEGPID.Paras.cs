using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

/// <summary>CEEGPID's set-up paragraph and its literal pool.</summary>
public partial class CEEGPID
{
	static CEEGPID()
	{
		_MF_LITBLOCK = new byte[] {
			0x00, 0x00, 0x00, 0x03, // 0 CODESET length of the facility ID; also the platform ID, 3 (MVS)
			0x01, 0x00, 0x00, 0x00, // 4 the LE/370 version, x'01000000' (version 1)
			0x00                    // 8 the all-zero feedback code
		};
	}

	/// <summary>Finds whether the caller is an ASCII program (CGPIINFO answers 3) and clears the feedback code.</summary>
	[SpecialName]
	private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		parentAscii = 0;
		reservedWord = 2;
		byte[] query = new byte[2];
		Comp5.Store16bit((short)reservedWord, query, 0);
		returnValue = ((CGPIINFO)(_MF_CIPTR_2 ?? (_MF_CIPTR_2 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
		reservedWord = (ushort)Comp5.Load32bitU(query, 0, 2);
		if (reservedWord == 3)
		{
			parentAscii = 1;
		}
		Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
	}
}
