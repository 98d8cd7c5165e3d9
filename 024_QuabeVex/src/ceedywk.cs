/*
 * Turns a Lilian day number from the caller into a weekday number in the caller's 4-byte day
 * field, and reports a rejected input through a 12-byte feedback code. Each call to _CEEDYWK binds
 * the caller's three buffers into a per-call _MF_LCTYPE_1 and then runs three steps in order.
 * First it validates the input and prepares the feedback code. Next it computes the weekday, but
 * only if the feedback code is still all zeros. Last it converts the facility bytes of the
 * feedback code when parentAscii is set. Instance fields carry values between these steps and,
 * after the first call, across calls until _MF_CANCEL.
 */
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL;
using System;
[Settings(0, 19620, 0)]
[Callable()]
[Charset("ASCII")]
public class CEEDYWK:IObjectControl {

/// <summary>
/// Holds the validated input plus one, which the weekday step then reduces in place; on a rejected
/// input it is neither set nor read.
/// </summary>
int dayNumber;
    int dayRemainder;
    ushort resultId;
    byte codesetFlag;
    byte parentAscii;
    /// <summary>
    /// Value returned by _CEEDYWK: the CGPIINFO result, replaced by the CODESET result when the
    /// conversion step runs.
    /// </summary>
    internal int returnCode;

#region Default Object Control

[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private QuabeVex.COBOL.Program.ObjectControl _MF_control;

[field:System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_1;
[field:System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_2;
[field:System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	int _MF_FIRST_TIME_1;
[field:System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	byte[]_MF_WSBLOCK;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private static readonly byte[] _MF_LITBLOCK = new byte[] {
  0x00, 0x00, 0x00, 0x03,  // 0 CODESET length of the facility ID
  0x00, 0x00, 0x00, 0x07,  // 4 Saturday
  0x00, 0x03,              // 8 severity 3
  0x09, 0xD0,              // 10 message 2512 (CEE2EG, Lilian day out of range)
  0xC3, 0xC5, 0xC5,        // 12 facility 'CEE' in EBCDIC
  0x00, 0x00, 0x00, 0x00,  // 15 day 0 for a rejected day number
  0x00                     // 19 the all-zero feedback code
};
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL {
  get {
    return _MF_control;
  }
  set {
    _MF_control = value;
  }
}

/// <summary>
/// Per-call view of the caller's buffers as array and offset pairs: PARM_2 is the 4-byte Lilian
/// input, PARM_3 the 4-byte day output, LINK_FC the 12-byte feedback code and LE the shared
/// external block.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
struct _MF_LCTYPE_1 {
		public byte[] _ADDR_LE;
		public int _ADDO_LE;
		public byte[] _MF_ADDR_PARM_2;
		public int _MF_ADDO_PARM_2;
		public byte[] _MF_ADDR_PARM_3;
		public int _MF_ADDO_PARM_3;
		public byte[] _MF_LINK_FC;
		public int _MF_LNKO_FC;
	}

#endregion

#region Data Changed Methods

  [System.Runtime.CompilerServices.SpecialName]
  private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA) {

    // Runs only when _MF_PERFORM_169_0 set parentAscii. It stages the 4-byte literal at offset 0
    // in working storage at 16 and passes bytes 5 to 7 of the feedback code, the facility field,
    // to CODESET.
    if ( parentisascii_000035B2() )
    {
      codesetFlag = 0;
      Alphanumeric.CopyBlock(_MF_WSBLOCK,16,_MF_LITBLOCK,0,4);
      returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_1 ?? (_MF_CIPTR_1 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this)))).
      _CODESET(
        ref codesetFlag,
        new Reference(_MF_WSBLOCK, 16, 4, 168345603),
        new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC+5, 3, -1207959552));
    }
    // When the caller passed no feedback buffer, _CEEDYWK pointed LINK_FC at working storage
    // offset 0; this detects that substitution and drops the local reference.
    if ( Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) )
    {
      _MF_LCDATA._MF_LINK_FC = null;
    }

  }

  [System.Runtime.CompilerServices.SpecialName]
  private void _MF_PERFORM_169_1(ref _MF_LCTYPE_1 _MF_LCDATA) {

    // Shifts the day number by a fixed amount before the modulo 7. Example: Lilian 6660 becomes
    // dayNumber 6661, then 8, so the remainder is 1 and the stored day is 1.
    dayNumber -= 6653;
    dayRemainder = Intrinsic.Mod(dayNumber,7);
    // A remainder of 0 stores the literal 7 instead of 0. Example: Lilian 6659 becomes 6660, then
    // 7, so the remainder is 0 and the stored day is 7.
    if ( dayRemainder == 0 )
    {
      Alphanumeric.CopyBlock(_MF_LCDATA._MF_ADDR_PARM_3,_MF_LCDATA._MF_ADDO_PARM_3,_MF_LITBLOCK,4,4);
    }
    else
    {
      // Writes the remainder as a 4-byte big-endian binary value by walking the offset back from
      // PARM_3+4 to PARM_3, so a remainder of 5 becomes 00 00 00 05.
      int value = dayRemainder;
      int offset = _MF_LCDATA._MF_ADDO_PARM_3+4;
      do
      {
        --offset;
        _MF_LCDATA._MF_ADDR_PARM_3[offset] = (byte)value;
        value >>= 8;
      }
      while ( offset != _MF_LCDATA._MF_ADDO_PARM_3 );
    }
  }

  [System.Runtime.CompilerServices.SpecialName]
  private void _MF_PERFORM_169_0(ref _MF_LCTYPE_1 _MF_LCDATA) {

    // Cleared on each call so that only this call's CGPIINFO reply decides whether the conversion
    // step runs.
    parentAscii = 0;
    resultId = 2;
    CGPIINFO runtimeInfo = (CGPIINFO)(_MF_CIPTR_2 ?? (_MF_CIPTR_2 = Control.Load(typeof(CGPIINFO).TypeHandle, this)));
    byte[] resultIdData = new byte[2];
    // Request item 2 goes in as a 2-byte binary field that CGPIINFO overwrites in place. The reply
    // is read back from the same bytes, and a reply of 3 sets parentAscii.
    Comp5.Store16bit((short)resultId, resultIdData, 0);
    returnCode = runtimeInfo.go(
      new Reference(resultIdData, 0, 2, 184664065));
    resultId = (ushort)Comp5.Load32bitU(resultIdData, 0, 2);
    if ( resultId == 3 )
    {
      parentAscii = 1;
    }
    // Zeroing all 12 feedback bytes first means the all-zero test in _CEEDYWK passes only when
    // validation succeeded.
    Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC,(byte)0,12);
    // LoadBinary4 reads the input as a signed big-endian 32-bit value. Zero, negative values and
    // anything above 3074324 take the error branch.
    if ( LoadBinary4(_MF_LCDATA._MF_ADDR_PARM_2,_MF_LCDATA._MF_ADDO_PARM_2) >= 1 && 
    LoadBinary4(_MF_LCDATA._MF_ADDR_PARM_2,_MF_LCDATA._MF_ADDO_PARM_2) <= 3074324 )
    {
      dayNumber = LoadBinary4(_MF_LCDATA._MF_ADDR_PARM_2,_MF_LCDATA._MF_ADDO_PARM_2)+1;
    }
    else
    {
      // Builds the error feedback code: severity in bytes 0-1, message number in 2-3, byte 4 set
      // to 89 and facility in 5-7. It then forces the day output to 0.
      Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC,_MF_LITBLOCK,8,2);
      Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC+2,_MF_LITBLOCK,10,2);
      Buffer.BlockCopy(_MF_LITBLOCK,12,_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC+5,3);
      _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC+4] = (byte)89;
      Alphanumeric.CopyBlock(_MF_LCDATA._MF_ADDR_PARM_3,_MF_LCDATA._MF_ADDO_PARM_3,_MF_LITBLOCK,15,4);
    }

  }

#endregion

#region Business Logic

    [Callable()]
    public int _CEEDYWK(Reference _ADDR_LILIAN_1, Reference _ADDR_DAY_1, Reference _ADDR_FC_1)
    {
        _MF_LCTYPE_1 _MF_LCDATA;

        RunUnitThread _MF_RUNUNITTHREAD = default(RunUnitThread);
        try {
            _MF_RUNUNITTHREAD = Control.ProgramEnter(this);

            _MF_INITDAT_000000A9(out _MF_LCDATA);

            _MF_LCDATA._MF_ADDR_PARM_2 = _ADDR_LILIAN_1.Bytes;
            _MF_LCDATA._MF_ADDO_PARM_2 = _ADDR_LILIAN_1.Index;
            _MF_LCDATA._MF_ADDR_PARM_3 = _ADDR_DAY_1.Bytes;
            _MF_LCDATA._MF_ADDO_PARM_3 = _ADDR_DAY_1.Index;
            _MF_LCDATA._MF_LINK_FC = _ADDR_FC_1.Bytes;
            _MF_LCDATA._MF_LNKO_FC = _ADDR_FC_1.Index;
            // A caller that passes no feedback storage gets working storage offset 0 instead, so
            // the 12-byte writes that follow still have a target.
            if (_MF_LCDATA._MF_LINK_FC == null) {
                _MF_LCDATA._MF_LINK_FC = _MF_WSBLOCK;
                _MF_LCDATA._MF_LNKO_FC = 0;
            }
            _MF_PERFORM_169_0(ref _MF_LCDATA);

            // Compares the 12 feedback bytes against the one-byte zero literal repeated; only an
            // untouched feedback code lets the weekday step run.
            if( Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC,_MF_LITBLOCK,19,12,1) == 0 )
            {
              _MF_PERFORM_169_1(ref _MF_LCDATA);
            }
            // Runs on both paths, so the facility bytes of an error code are converted as well.
            _MF_PERFORM_169_2(ref _MF_LCDATA);
        }
        finally
        {
            Control.ProgramExit(_MF_RUNUNITTHREAD);
        }

        return returnCode;
    }
	
#endregion

#region Support Methods

  /// <summary>
  /// The first byte is sign-extended through sbyte and the other three are added as unsigned bytes.
  /// For example, FF FF FF FE gives -2 and 00 00 01 00 gives 256.
  /// </summary>
  private static int LoadBinary4(byte[] bytes, int offset) {
    int value = (sbyte)bytes[offset];
    for (int i = 1; i < 4; i++)
    {
      value = (value << 8) + bytes[offset + i];
    }
    return value;
  }
  [System.Runtime.CompilerServices.SpecialName]
  private bool parentisascii_000035B2() {
    return 1 == parentAscii;
  }
  [System.Runtime.CompilerServices.SpecialName]
  private void _MF_INITDAT_000000A9(out _MF_LCTYPE_1 _MF_LCDATA) {
	  _MF_LCDATA = new _MF_LCTYPE_1();

    // Instance fields are reset only on the first call or after _MF_CANCEL, while the external
    // block is rebound on every call.
    if (_MF_FIRST_TIME_1 == 0)
    {
      _MF_FIRST_TIME_1 = 1;
      dayNumber = 0;
      dayRemainder = 0;
      resultId = 0;
      codesetFlag = 0;
      parentAscii = 0;
      returnCode = 0;
    } // End if
      {
        Reference _MF_NTYPE_1 = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
        _MF_LCDATA._ADDR_LE = _MF_NTYPE_1.Bytes;
        _MF_LCDATA._ADDO_LE = _MF_NTYPE_1.Index;
      }
  } // End initialized data
  
   public void _MF_CANCEL() {
    if (_MF_FIRST_TIME_1 != 0)
    {
      _MF_FIRST_TIME_1 = 0;
    } // End if
  }

  public CEEDYWK() {
      _MF_FIRST_TIME_1 = 0;
      // Holds 24 bytes: offsets 0 to 11 serve as the fallback feedback code and 16 to 19 stage the
      // CODESET literal.
      _MF_WSBLOCK = new byte[24];
  }

#endregion

}
