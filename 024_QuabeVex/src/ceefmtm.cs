/*
 * Handles a call that takes country, picture and feedback-code buffers. _CEEFMTM binds them into a
 * per-call _MF_LCTYPE_1 and runs _MF_PERFORM_169_0. It then runs _MF_PERFORM_169_1 only while the
 * 12-byte feedback code is all zeros, and always finishes with _MF_PERFORM_169_2. When parentAscii
 * is set, that last step passes the feedback facility bytes, the 2-byte country and the 80-byte
 * picture through CODESET in turn. Each conversion uses its own literal and its own cached CODESET
 * instance.
 */
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL;
using System;
[Settings(0, 19620, 0)]
[Callable()]
[Charset("ASCII")]
public partial class CEEFMTM:IObjectControl {

/// <summary>
/// parentAscii equal to 1 enables the three CODESET calls, and returnCode keeps the result of the
/// latest helper call for _CEEFMTM to return.
/// </summary>
ushort resultId;
    byte codesetFlag;
    byte parentAscii;
    internal int returnCode;

#region Default Object Control

[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private QuabeVex.COBOL.Program.ObjectControl _MF_control;

/// <summary>
/// Helper instances cached on first use through the ?? assignment at each call site; _MF_CIPTR_1 to
/// _MF_CIPTR_3 back the three CODESET calls in _MF_PERFORM_169_2.
/// </summary>
[field:System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_1;
[field:System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_2;
[field:System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_3;
[field:System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_4;
[field:System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_5;
[field:System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_6;
[field:System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_7;
[field:System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	protected internal IObjectControl _MF_CIPTR_8;
[field:System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	int _MF_FIRST_TIME_1;
[field:System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	byte[]_MF_WSBLOCK;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private static readonly byte[] _MF_LITBLOCK;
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
/// PARM_2 is the country field and PARM_3 the picture field; CODESET treats them as 2 and 80 bytes
/// long.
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

    // All three conversions share the 4-byte staging area at working storage 104, so each
    // CopyBlock must come right before its own CODESET call. The literals at 0, 4 and 8 are staged
    // in turn for the facility, the country and the picture.
    if ( parentisascii_000035F5() )
    {
      codesetFlag = 0;
      Alphanumeric.CopyBlock(_MF_WSBLOCK,104,_MF_LITBLOCK,0,4);
      // Each CODESET call overwrites returnCode, so on this path _CEEFMTM returns the result of
      // the picture conversion.
      returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_1 ?? (_MF_CIPTR_1 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this)))).
      _CODESET(
        ref codesetFlag,
        new Reference(_MF_WSBLOCK, 104, 4, 168345603),
        new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC+5, 3, -1207959552));

      codesetFlag = 0;
      Alphanumeric.CopyBlock(_MF_WSBLOCK,104,_MF_LITBLOCK,4,4);
      returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_2 ?? (_MF_CIPTR_2 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this)))).
      _CODESET(
        ref codesetFlag,
        new Reference(_MF_WSBLOCK, 104, 4, 168345603),
        new Reference(_MF_LCDATA._MF_ADDR_PARM_2, _MF_LCDATA._MF_ADDO_PARM_2, 2, -1207959552));

      codesetFlag = 0;
      Alphanumeric.CopyBlock(_MF_WSBLOCK,104,_MF_LITBLOCK,8,4);
      returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_3 ?? (_MF_CIPTR_3 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this)))).
      _CODESET(
        ref codesetFlag,
        new Reference(_MF_WSBLOCK, 104, 4, 168345603),
        new Reference(_MF_LCDATA._MF_ADDR_PARM_3, _MF_LCDATA._MF_ADDO_PARM_3, 80, -1207959552));
    }
    // Detects the fallback feedback buffer set up in _CEEFMTM and drops the local reference to it.
    if ( Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) )
    {
      _MF_LCDATA._MF_LINK_FC = null;
    }

  }

#endregion

#region Business Logic

    [Callable()]
    public int _CEEFMTM(Reference _ADDR_COUNTRY_4, Reference _ADDR_PICTURE_4, Reference _ADDR_FC_4)
    {
        _MF_LCTYPE_1 _MF_LCDATA;

        RunUnitThread _MF_RUNUNITTHREAD = default(RunUnitThread);
        try {
            _MF_RUNUNITTHREAD = Control.ProgramEnter(this);

            _MF_INITDAT_000000A9(out _MF_LCDATA);

            _MF_LCDATA._MF_ADDR_PARM_2 = _ADDR_COUNTRY_4.Bytes;
            _MF_LCDATA._MF_ADDO_PARM_2 = _ADDR_COUNTRY_4.Index;
            _MF_LCDATA._MF_ADDR_PARM_3 = _ADDR_PICTURE_4.Bytes;
            _MF_LCDATA._MF_ADDO_PARM_3 = _ADDR_PICTURE_4.Index;
            _MF_LCDATA._MF_LINK_FC = _ADDR_FC_4.Bytes;
            _MF_LCDATA._MF_LNKO_FC = _ADDR_FC_4.Index;
            // Without caller feedback storage, working storage offset 0 receives the feedback
            // code.
            if (_MF_LCDATA._MF_LINK_FC == null) {
                _MF_LCDATA._MF_LINK_FC = _MF_WSBLOCK;
                _MF_LCDATA._MF_LNKO_FC = 0;
            }
            _MF_PERFORM_169_0(ref _MF_LCDATA);

            // Compares 12 feedback bytes to the one-byte zero literal at 29 repeated; any nonzero
            // byte skips _MF_PERFORM_169_1.
            if( Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC,_MF_LITBLOCK,29,12,1) == 0 )
            {
              _MF_PERFORM_169_1(ref _MF_LCDATA);
            }
            // Runs whatever the feedback outcome, so converted fields are returned on both paths.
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

  [System.Runtime.CompilerServices.SpecialName]
  private bool IsSecondByte232(byte[] _MF_ADDR, int _MF_ADDO) {
    return _MF_ADDR[_MF_ADDO + 1] == 232;
  }  
  [System.Runtime.CompilerServices.SpecialName]
  private bool parentisascii_000035F5() {
    return 1 == parentAscii;
  }
  [System.Runtime.CompilerServices.SpecialName]
  private void _MF_INITDAT_000000A9(out _MF_LCTYPE_1 _MF_LCDATA) {
	  _MF_LCDATA = new _MF_LCTYPE_1();

    if (_MF_FIRST_TIME_1 == 0)
    {
      _MF_FIRST_TIME_1 = 1;
      // Byte 18 of working storage gets its initial value only on the first call or after
      // _MF_CANCEL, so a later change to it lasts across calls.
      _MF_WSBLOCK[18] = (byte)244;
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
  
  public CEEFMTM() {
      _MF_FIRST_TIME_1 = 0;
      // Holds 112 bytes: offset 0 can serve as the 12-byte fallback feedback code and 104 to 107
      // as the CODESET staging area.
      _MF_WSBLOCK = new byte[112];
  }

#endregion

}
