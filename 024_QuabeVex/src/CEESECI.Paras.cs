using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

/// <summary>CEESECI's conversion step and literal pool.</summary>
public partial class CEESECI
{
	static CEESECI()
	{
		_MF_LITBLOCK = new byte[] {
			0x00, 0x00, 0x00, 0x03, // 0 CODESET length of the facility ID
			0x00, 0x00, 0x00,       // 4
			0x00, 0x00, 0x00, 0x00, // 7 zero for every output part
			0x00, 0x03,             // 11 severity 3
			0x09, 0xC9,             // 13 2505 CEE2E9, seconds out of range
			0xC3, 0xC5, 0xC5,       // 15 facility 'CEE' in EBCDIC
			0x00                    // 18 the all-zero feedback code
		};
	}

	/// <summary>
	/// Splits the whole Lilian seconds into the date of their day (day 1 is 15 October 1582) and the
	/// time within it; the milliseconds were kept by the check.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		DateTime date = new DateTime(1582, 10, 14).AddDays(secondsTotal / 86400);
		long time = secondsTotal % 86400;
		Store4(date.Year, _MF_LCDATA.year, _MF_LCDATA.yearOffset);
		Store4(date.Month, _MF_LCDATA.month, _MF_LCDATA.monthOffset);
		Store4(date.Day, _MF_LCDATA.day, _MF_LCDATA.dayOffset);
		Store4((int)(time / 3600), _MF_LCDATA.hours, _MF_LCDATA.hoursOffset);
		Store4((int)(time / 60 % 60), _MF_LCDATA.minutes, _MF_LCDATA.minutesOffset);
		Store4((int)(time % 60), _MF_LCDATA.seconds, _MF_LCDATA.secondsOffset);
		Store4(millisecondRemainder, _MF_LCDATA.milliseconds, _MF_LCDATA.millisecondsOffset);
	}

	/// <summary>A 4-byte big-endian binary output part.</summary>
	private static void Store4(int value, byte[] bytes, int offset)
	{
		bytes[offset] = (byte)(value >> 24);
		bytes[offset + 1] = (byte)(value >> 16);
		bytes[offset + 2] = (byte)(value >> 8);
		bytes[offset + 3] = (byte)value;
	}
}
