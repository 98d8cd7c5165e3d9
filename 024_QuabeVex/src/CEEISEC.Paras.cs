using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

/// <summary>CEEISEC's conversion step and literal pool.</summary>
public partial class CEEISEC
{
    static CEEISEC()
    {
        _MF_LITBLOCK = new byte[] {
            0x00, 0x00, 0x00, 0x03, // 0 CODESET length of the facility ID
            0x00, 0x03,             // 4 severity 3
            0x09, 0xCE,             // 6 2510 CEE2EE, hours not valid
            0xC3, 0xC5, 0xC5,       // 8 facility 'CEE' in EBCDIC
            0x09, 0xCF,             // 11 2511 CEE2EF, day not valid for the year and month
            0x09, 0xD2,             // 13 2514 CEE2EI, year out of range
            0x09, 0xD3,             // 15 2515 CEE2EJ, milliseconds not valid
            0x09, 0xD4,             // 17 2516 CEE2EK, minutes not valid
            0x09, 0xD5,             // 19 2517 CEE2EL, month not valid
            0x09, 0xD7,             // 21 2519 CEE2EN, seconds not valid
            0x00,                   // 23 the all-zero feedback code
            0x09, 0xD1              // 24 2513 CEE2EH, before 15 October 1582
        };
    }

    /// <summary>
    /// Turns the checked parts into Lilian seconds: seconds since 00:00:00 on 14 October 1582, so
    /// day 1 starts at 86400. The day is checked against its month here.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        int years = Load4(_MF_LCDATA._MF_LINK_Years, _MF_LCDATA._MF_LNKO_Years);
        int months = Load4(_MF_LCDATA._MF_LINK_Months, _MF_LCDATA._MF_LNKO_Months);
        int days = Load4(_MF_LCDATA._MF_LINK_Days, _MF_LCDATA._MF_LNKO_Days);
        int feedback = 0;
        long lilian = 0;
        if (days > DateTime.DaysInMonth(years, months))
        {
            feedback = 11;
        }
        else
        {
            lilian = (long)(new DateTime(years, months, days) - new DateTime(1582, 10, 14)).TotalDays;
            if (lilian < 1)
            {
                feedback = 24;
            }
        }
        if (feedback != 0)
        {
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 4, 2);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, feedback, 2);
            Buffer.BlockCopy(_MF_LITBLOCK, 8, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
            _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
            return;
        }
        _MF_LCDATA.OutputSeconds = lilian * 86400L
            + Load4(_MF_LCDATA._MF_LINK_Hours, _MF_LCDATA._MF_LNKO_Hours) * 3600
            + Load4(_MF_LCDATA._MF_LINK_Minutes, _MF_LCDATA._MF_LNKO_Minutes) * 60
            + Load4(_MF_LCDATA._MF_LINK_Seconds, _MF_LCDATA._MF_LNKO_Seconds)
            + Load4(_MF_LCDATA._MF_LINK_Milliseconds, _MF_LCDATA._MF_LNKO_Milliseconds) / 1000.0;
    }

    /// <summary>A signed 4-byte big-endian binary part.</summary>
    private static int Load4(byte[] bytes, int offset)
    {
        return ((sbyte)bytes[offset] << 24) + (bytes[offset + 1] << 16) + (bytes[offset + 2] << 8) + bytes[offset + 3];
    }
}
