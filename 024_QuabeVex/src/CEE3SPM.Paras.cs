using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

/// <summary>CEE3SPM's set-up paragraph and its literal pool.</summary>
public partial class CEE3SPM
{
	static CEE3SPM()
	{
		// The service is not available here: 169_1 does nothing and 169_2 gives this condition
		// (byte 4, x'60', is set by 169_2): severity 4, message 3295 (CEE36V), facility CEE.
		_MF_LITBLOCK = new byte[] {
			0x00, 0x04,             // 0 severity 4
			0x0C, 0xDF,             // 2 message 3295
			0xC3, 0xC5, 0xC5,       // 4 facility ID 'CEE' (EBCDIC)
			0x00, 0x00, 0x00, 0x03, // 7 CODESET length of the facility ID
			0x00, 0x00, 0x00, 0x50, // 11 CODESET length of the 80-byte text the second conversion reads
			0x00                    // 15 the all-zero feedback code
		};
	}

	/// <summary>Finds whether the caller is an ASCII program (CGPIINFO answers 3) and clears the feedback code.</summary>
	[SpecialName]
	private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		parentCharset = 0;
		workWord = 2;
		byte[] query = new byte[2];
		Comp5.Store16bit((short)workWord, query, 0);
		returnCode = ((CGPIINFO)(_MF_CIPTR_3 ?? (_MF_CIPTR_3 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
		workWord = (ushort)Comp5.Load32bitU(query, 0, 2);
		if (workWord == 3)
		{
			parentCharset = 1;
		}
		Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
	}
}
