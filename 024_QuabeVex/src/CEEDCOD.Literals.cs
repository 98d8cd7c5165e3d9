/// <summary>CEEDCOD's literal pool (the message numbers are CEENCOD's for the same checks).</summary>
public partial class CEEDCOD
{
	static CEEDCOD()
	{
		_MF_LITBLOCK = new byte[] {
			0x00, 0x00, 0x00, 0x03, // 0 CODESET length of a facility ID
			0x00, 0x01,             // 4 case 1; control 1 (odd byte 4); the feedback severity of a bad facility ID
			0x00, 0x00,             // 6 control 0 (even byte 4)
			0x00, 0x03,             // 8 severity 3
			0x01, 0x8E,             // 10 message 398 (CEE0CE): the token's severity is above 3
			0xC3, 0xC5, 0xC5,       // 12 facility ID 'CEE' (EBCDIC)
			0x00,                   // 15 the all-zero facility ID and feedback code
			0x01, 0x8F              // 16 message 399 (CEE0CF): the facility ID is not letters
		};
	}
}
