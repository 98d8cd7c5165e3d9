namespace QuabeVex.SEE.LE370.Safe
{
	/// <summary>CEENCOD's literal pool.</summary>
	public partial class CEENCOD
	{
		static CEENCOD()
		{
			_MF_LITBLOCK = new byte[] {
				0x00, 0x00, 0x00, 0x03, // 0 CODESET length of a facility ID
				0x00, 0x00,             // 4 control 0; severity 0
				0x00, 0x01,             // 6 case 1; control 1; severity 1 (and the feedback severity of a bad facility ID)
				0x00, 0x03,             // 8 severity 3; the feedback severity of the other checks
				0x01, 0x8C,             // 10 message 396 (CEE0CC): the case is not 1
				0xC3, 0xC5, 0xC5,       // 12 facility ID 'CEE' (EBCDIC)
				0x01, 0x8D,             // 15 message 397 (CEE0CD): the control is not 0 or 1
				0x00, 0x02,             // 17 severity 2
				0x00, 0x04,             // 19 severity 4
				0x01, 0x8E,             // 21 message 398 (CEE0CE): the severity is not 0 to 4
				0x01, 0x8F,             // 23 message 399 (CEE0CF): the facility ID is not letters or digits
				0x00                    // 25 the all-zero feedback code
			};
		}
	}
}
