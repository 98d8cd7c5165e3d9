using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

/// <summary>
/// CEEGMTO's set-up paragraph and its literal pool. The set-up reads the local and the UTC clock
/// through LEDateTime and keeps their difference in MF-LE-EXTERNAL as +HHMM at 128..132 (the sign
/// at 128, then the hours at 129 and the minutes at 131, which 169_1 reads) and in offsetSign.
/// </summary>
public partial class CEEGMTO
{
	static CEEGMTO()
	{
		_MF_LITBLOCK = new byte[] {
			0x00, 0x00, 0x00, 0x03,  // 0 CODESET length of the facility ID
			0x00, 0x03,              // 4 severity 3
			0x09, 0xC6,              // 6 2502 CEE2E6, the UTC time is not available
			0xC3, 0xC5, 0xC5,        // 8 facility 'CEE' in EBCDIC
			0x00, 0x00, 0x00, 0x00,  // 11 zero hours and minutes when the time is not available
			0x00                     // 15 the all-zero feedback code
		};
	}

	/// <summary>
	/// Finds whether the caller is an ASCII program, clears the feedback code and the results,
	/// then reads both clocks (LEDateTime function 0 local, 5 UTC) and keeps their difference.
	/// </summary>
	[SpecialName]
	private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
	{
		byte[] workingStorage = _MF_WSBLOCK;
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
		Alphanumeric.CopyBlock(_MF_LCDATA.hoursData, _MF_LCDATA.hoursOffset, _MF_LITBLOCK, 11, 4);
		Alphanumeric.CopyBlock(_MF_LCDATA.minutesData, _MF_LCDATA.minutesOffset, _MF_LITBLOCK, 11, 4);
		_MF_LCDATA.seconds = 0;
		// Each clock record is 36 display digits: a 19-digit count, then YYYYMMDDHHMISS999.
		byte[] local = new byte[36], utc = new byte[36];
		LEDateTime clock = (LEDateTime)(_MF_CIPTR_3 ?? (_MF_CIPTR_3 = Control.Load(typeof(LEDateTime).TypeHandle, this)));
		if (clock.MFLE_GDT(0, new Reference(local, 0, 36, -1207959552)) != 0 || clock.MFLE_GDT(5, new Reference(utc, 0, 36, -1207959552)) != 0)
		{
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 4, 2);
			Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 6, 2);
			Buffer.BlockCopy(_MF_LITBLOCK, 8, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
			_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
			return;
		}
		// The two readings are a moment apart, so the difference is rounded to whole minutes.
		int minutes = (int)Math.Round((ClockTime(local) - ClockTime(utc)).TotalMinutes);
		offsetSign = (sbyte)(minutes < 0 ? -1 : 1);
		_MF_LCDATA.externalData[_MF_LCDATA.externalOffset + 128] = (byte)(minutes < 0 ? 0x60 : 0x4E);
		Display.Store32bitUUE((uint)(Math.Abs(minutes) / 60 % 100), _MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 129, 2);
		Display.Store32bitUUE((uint)(Math.Abs(minutes) % 60), _MF_LCDATA.externalData, _MF_LCDATA.externalOffset + 131, 2);
	}

	private static DateTime ClockTime(byte[] record)
	{
		return new DateTime(Display.Load32bitU(record, 19, 4), Display.Load32bitU(record, 23, 2), Display.Load32bitU(record, 25, 2),
			Display.Load32bitU(record, 27, 2), Display.Load32bitU(record, 29, 2), Display.Load32bitU(record, 31, 2));
	}
}
