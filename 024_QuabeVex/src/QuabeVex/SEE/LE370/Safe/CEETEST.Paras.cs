using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.SEE.LE370.Safe
{
	/// <summary>CEETEST's set-up paragraph and its literal pool.</summary>
	public partial class CEETEST
	{
		static CEETEST()
		{
			// The service is not available here: 169_1 does nothing and 169_2 gives this condition
			// (byte 4, x'60', is set by 169_2): severity 4, message 3295 (CEE36V), facility CEE.
			_MF_LITBLOCK = new byte[] {
				0x00, 0x04,             // 0 severity 4
				0x0C, 0xDF,             // 2 message 3295
				0xC3, 0xC5, 0xC5,       // 4 facility ID 'CEE' (EBCDIC)
				0x00, 0x00, 0x00, 0x03, // 7 CODESET length of the facility ID
				0x00                    // 11 the all-zero feedback code
			};
		}

		/// <summary>Finds whether the caller is an ASCII program (CGPIINFO answers 3) and clears the feedback code.</summary>
		[SpecialName]
		private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
		{
			parentIsAsciiFlag = 0;
			workHalfword = 2;
			byte[] query = new byte[2];
			Comp5.Store16bit((short)workHalfword, query, 0);
			returnCode = ((CGPIINFO)(_MF_CIPTR_3 ?? (_MF_CIPTR_3 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
			workHalfword = (ushort)Comp5.Load32bitU(query, 0, 2);
			if (workHalfword == 3)
			{
				parentIsAsciiFlag = 1;
			}
			Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
		}
	}
}
