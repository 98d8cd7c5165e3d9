using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

// The set-up and work paragraphs of the current-time services. Both read the clock through
// LEDateTime (MFLE_GDT: a 19-digit count, then YYYYMMDDHHMISS999, 36 display digits) and give the
// Lilian day (15 October 1582 is day 1) and Lilian seconds (day 1 starts at 86400).

public partial class CEEGMT
{
  static CEEGMT()
  {
    _MF_LITBLOCK = new byte[] {
      0x00, 0x00, 0x00, 0x03,  // 0 CODESET length of the facility ID
      0x00, 0x03,              // 4 severity 3
      0x09, 0xC6,              // 6 2502 CEE2E6, the UTC time is not available
      0xC3, 0xC5, 0xC5,        // 8 facility 'CEE' in EBCDIC
      0x00, 0x00, 0x00, 0x00,  // 11 day 0 when the time is not available
      0x00                     // 15 the all-zero feedback code
    };
  }

  /// <summary>Finds whether the caller is an ASCII program and clears the feedback code and the results.</summary>
  [SpecialName]
  private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA) {
    parentAscii = 0;
    resultId = 2;
    byte[] query = new byte[2];
    Comp5.Store16bit((short)resultId, query, 0);
    returnCode = ((CGPIINFO)(_MF_CIPTR_2 ?? (_MF_CIPTR_2 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
    resultId = (ushort)Comp5.Load32bitU(query, 0, 2);
    if ( resultId == 3 )
    {
      parentAscii = 1;
    }
    Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
    Alphanumeric.CopyBlock(_MF_LCDATA._MF_ADDR_PARM_2, _MF_LCDATA._MF_ADDO_PARM_2, _MF_LITBLOCK, 11, 4);
    _MF_LCDATA._MF_VALUE_PARM_3 = 0;
  }

  /// <summary>Reads the UTC clock (function 5) into working storage 16 and gives its day and seconds.</summary>
  [SpecialName]
  private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA) {
    workInt = ((LEDateTime)(_MF_CIPTR_3 ?? (_MF_CIPTR_3 = Control.Load(typeof(LEDateTime).TypeHandle, this)))).MFLE_GDT(5, new Reference(_MF_WSBLOCK, 16, 36, -1207959552));
    if ( workInt != 0 )
    {
      Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 4, 2);
      Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 6, 2);
      Buffer.BlockCopy(_MF_LITBLOCK, 8, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
      _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
      return;
    }
    workLong = (long)(new DateTime(Display.Load32bitU(_MF_WSBLOCK, 35, 4), Display.Load32bitU(_MF_WSBLOCK, 39, 2), Display.Load32bitU(_MF_WSBLOCK, 41, 2)) - new DateTime(1582, 10, 14)).TotalDays;
    _MF_LCDATA._MF_ADDR_PARM_2[_MF_LCDATA._MF_ADDO_PARM_2] = (byte)(workLong >> 24);
    _MF_LCDATA._MF_ADDR_PARM_2[_MF_LCDATA._MF_ADDO_PARM_2 + 1] = (byte)(workLong >> 16);
    _MF_LCDATA._MF_ADDR_PARM_2[_MF_LCDATA._MF_ADDO_PARM_2 + 2] = (byte)(workLong >> 8);
    _MF_LCDATA._MF_ADDR_PARM_2[_MF_LCDATA._MF_ADDO_PARM_2 + 3] = (byte)workLong;
    _MF_LCDATA._MF_VALUE_PARM_3 = workLong * 86400 + Display.Load32bitU(_MF_WSBLOCK, 43, 2) * 3600 + Display.Load32bitU(_MF_WSBLOCK, 45, 2) * 60
      + Display.Load32bitU(_MF_WSBLOCK, 47, 2) + Display.Load32bitU(_MF_WSBLOCK, 49, 3) / 1000.0;
  }
}

public partial class CEELOCT
{
  static CEELOCT()
  {
    _MF_LITBLOCK = new byte[] {
      0x00, 0x00, 0x00, 0x03,  // 0 CODESET length of the facility ID
      0x00, 0x00, 0x00, 0x11,  // 4 CODESET length of the 17-digit Gregorian text
      0x00                     // 8 the all-zero feedback code
    };
  }

  /// <summary>Finds whether the caller is an ASCII program and clears the feedback code and the results.</summary>
  [SpecialName]
  private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
  {
    isASCII = 0;
    user_timer = 2;
    byte[] query = new byte[2];
    Comp5.Store16bit((short)user_timer, query, 0);
    returnResult = ((CGPIINFO)(_MF_CIPTR_3 ?? (_MF_CIPTR_3 = Control.Load(typeof(CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
    if (Comp5.Load32bitU(query, 0, 2) == 3)
    {
      isASCII = 1;
    }
    Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
    Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_ADDR, _MF_LCDATA._MF_LNKO_ADDR, (byte)0, 4);
    _MF_LCDATA.wait_time = 0;
  }

  /// <summary>
  /// Reads the local clock (function 0) into working storage 28: the Lilian day, the Lilian
  /// seconds and the Gregorian text YYYYMMDDHHMISS999.
  /// </summary>
  [SpecialName]
  private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
  {
    returnResult = ((LEDateTime)(_MF_CIPTR_4 ?? (_MF_CIPTR_4 = Control.Load(typeof(LEDateTime).TypeHandle, this)))).MFLE_GDT(0, new Reference(_MF_WSBLOCK, 28, 36, -1207959552));
    llTest = (long)(new DateTime(Display.Load32bitU(_MF_WSBLOCK, 47, 4), Display.Load32bitU(_MF_WSBLOCK, 51, 2), Display.Load32bitU(_MF_WSBLOCK, 53, 2)) - new DateTime(1582, 10, 14)).TotalDays;
    restOfTheDay = Display.Load32bitU(_MF_WSBLOCK, 55, 2) * 3600 + Display.Load32bitU(_MF_WSBLOCK, 57, 2) * 60 + Display.Load32bitU(_MF_WSBLOCK, 59, 2);
    _MF_LCDATA._MF_LINK_ADDR[_MF_LCDATA._MF_LNKO_ADDR] = (byte)(llTest >> 24);
    _MF_LCDATA._MF_LINK_ADDR[_MF_LCDATA._MF_LNKO_ADDR + 1] = (byte)(llTest >> 16);
    _MF_LCDATA._MF_LINK_ADDR[_MF_LCDATA._MF_LNKO_ADDR + 2] = (byte)(llTest >> 8);
    _MF_LCDATA._MF_LINK_ADDR[_MF_LCDATA._MF_LNKO_ADDR + 3] = (byte)llTest;
    _MF_LCDATA.wait_time = llTest * 86400 + restOfTheDay + Display.Load32bitU(_MF_WSBLOCK, 61, 3) / 1000.0;
    Buffer.BlockCopy(_MF_WSBLOCK, 47, _MF_LCDATA._MF_LINK_default_RTD, _MF_LCDATA._MF_LNKO_default_RTD, 17);
  }
}

namespace QuabeVex.SEE.LE370.Safe
{
  /// <summary>CEEUTC is CEEGMT under its other name; the same set-up, clock step and pool.</summary>
  public partial class CEEUTC
  {
    static CEEUTC()
    {
      _MF_LITBLOCK = new byte[] {
        0x00, 0x00, 0x00, 0x03,  // 0 CODESET length of the facility ID
        0x00, 0x03,              // 4 severity 3
        0x09, 0xC6,              // 6 2502 CEE2E6, the UTC time is not available
        0xC3, 0xC5, 0xC5,        // 8 facility 'CEE' in EBCDIC
        0x00, 0x00, 0x00, 0x00,  // 11 day 0 when the time is not available
        0x00                     // 15 the all-zero feedback code
      };
    }

    /// <summary>Finds whether the caller is an ASCII program and clears the feedback code and the results.</summary>
    [SpecialName]
    private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
      parentIsAsciiFlag = 0;
      workHalfword = 2;
      byte[] query = new byte[2];
      Comp5.Store16bit((short)workHalfword, query, 0);
      returnCode = ((global::CGPIINFO)(_MF_CIPTR_2 ?? (_MF_CIPTR_2 = Control.Load(typeof(global::CGPIINFO).TypeHandle, this)))).go(new Reference(query, 0, 2, 184664065));
      workHalfword = (ushort)Comp5.Load32bitU(query, 0, 2);
      if (workHalfword == 3)
      {
        parentIsAsciiFlag = 1;
      }
      Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0, 12);
      Alphanumeric.CopyBlock(_MF_LCDATA.argumentData, _MF_LCDATA.argumentOffset, _MF_LITBLOCK, 11, 4);
      _MF_LCDATA.timeValue = 0;
    }

    /// <summary>Reads the UTC clock (function 5) into working storage 16 and gives its day and seconds.</summary>
    [SpecialName]
    private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
      workInt = ((global::LEDateTime)(_MF_CIPTR_3 ?? (_MF_CIPTR_3 = Control.Load(typeof(global::LEDateTime).TypeHandle, this)))).MFLE_GDT(5, new Reference(_MF_WSBLOCK, 16, 36, -1207959552));
      if (workInt != 0)
      {
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 4, 2);
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 6, 2);
        Buffer.BlockCopy(_MF_LITBLOCK, 8, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
        _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 89;
        return;
      }
      workLong = (long)(new DateTime(Display.Load32bitU(_MF_WSBLOCK, 35, 4), Display.Load32bitU(_MF_WSBLOCK, 39, 2), Display.Load32bitU(_MF_WSBLOCK, 41, 2)) - new DateTime(1582, 10, 14)).TotalDays;
      _MF_LCDATA.argumentData[_MF_LCDATA.argumentOffset] = (byte)(workLong >> 24);
      _MF_LCDATA.argumentData[_MF_LCDATA.argumentOffset + 1] = (byte)(workLong >> 16);
      _MF_LCDATA.argumentData[_MF_LCDATA.argumentOffset + 2] = (byte)(workLong >> 8);
      _MF_LCDATA.argumentData[_MF_LCDATA.argumentOffset + 3] = (byte)workLong;
      _MF_LCDATA.timeValue = workLong * 86400 + Display.Load32bitU(_MF_WSBLOCK, 43, 2) * 3600 + Display.Load32bitU(_MF_WSBLOCK, 45, 2) * 60
        + Display.Load32bitU(_MF_WSBLOCK, 47, 2) + Display.Load32bitU(_MF_WSBLOCK, 49, 3) / 1000.0;
    }
  }
}
