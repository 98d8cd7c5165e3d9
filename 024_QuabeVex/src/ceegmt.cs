/*
 * Handles a call that takes a Lilian buffer, a seconds value passed as a double and a feedback
 * code. _CEEGMT binds the buffers into a per-call _MF_LCTYPE_1, copies seconds into it and hands
 * off to _MF_PERFORM_169_4. That method runs _MF_PERFORM_169_0, then _MF_PERFORM_169_1 only while
 * the feedback code is all zeros, then the codeset step. seconds is written back from the struct
 * after the run unit is exited.
 */
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL;
using System;
[Settings(0, 19620, 0)]
[Callable()]
[Charset("ASCII")]
public partial class CEEGMT:IObjectControl {

/// <summary>
/// Working fields reset together with the other instance fields on the first call or after
/// _MF_CANCEL.
/// </summary>
byte workFlag1;
    byte workFlag2;
    int workInt;
    long workLong;
    ushort resultId;
    byte codesetFlag;
    byte parentAscii;
    internal int returnCode;

#region Default Object Control

[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private QuabeVex.COBOL.Program.ObjectControl _MF_control;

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

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
struct _MF_LCTYPE_1 {
		public byte[] _ADDR_LE;
		public int _ADDO_LE;
		public byte[] _MF_ADDR_PARM_2;
		public int _MF_ADDO_PARM_2;
		/// <summary>
		/// seconds is held here by value, so the steps update this copy and _CEEGMT copies it back
		/// to the caller.
		/// </summary>
		public double _MF_VALUE_PARM_3;
		public byte[] _MF_LINK_FC;
		public int _MF_LNKO_FC;
	}

#endregion

#region Data Changed Methods

  [System.Runtime.CompilerServices.SpecialName]
  private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA) {

    // When parentAscii is set, the CODESET literal is staged at working storage 112 and feedback
    // bytes 5 to 7 are converted, replacing returnCode.
    if ( parentisascii_000040C0() )
    {
      codesetFlag = 0;
      Alphanumeric.CopyBlock(_MF_WSBLOCK,112,_MF_LITBLOCK,0,4);
      returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)(_MF_CIPTR_1 ?? (_MF_CIPTR_1 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this)))).
      _CODESET(
        ref codesetFlag,
        new Reference(_MF_WSBLOCK, 112, 4, 168345603),
        new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC+5, 3, -1207959552));
    }
    // Drops the local reference when the fallback feedback buffer at working storage offset 0 was
    // used.
    if ( Reference.CompareAddressToAddress(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC) )
    {
      _MF_LCDATA._MF_LINK_FC = null;
    }

  }

  /// <summary>
  /// Applies the missing-feedback fallback itself before running the three steps, and always
  /// returns true.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName]
  private bool _MF_PERFORM_169_4(ref _MF_LCTYPE_1 _MF_LCDATA) {

    if (_MF_LCDATA._MF_LINK_FC == null) {
      _MF_LCDATA._MF_LINK_FC = _MF_WSBLOCK;
      _MF_LCDATA._MF_LNKO_FC = 0;
    }
    _MF_PERFORM_169_0(ref _MF_LCDATA);

    // Only an all-zero 12-byte feedback code, compared against the one-byte literal at 15
    // repeated, lets _MF_PERFORM_169_1 run.
    if( Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC,_MF_LCDATA._MF_LNKO_FC,_MF_LITBLOCK,15,12,1) == 0 )
    {
      _MF_PERFORM_169_1(ref _MF_LCDATA);
    }
    _MF_PERFORM_169_2(ref _MF_LCDATA);
    return true;
  }

#endregion

#region Business Logic

    [Callable()]
    public int _CEEGMT(Reference _ADDR_LILIAN_6, ref double seconds, Reference _ADDR_FC_6)
    {
        _MF_LCTYPE_1 _MF_LCDATA;

        RunUnitThread _MF_RUNUNITTHREAD = default(RunUnitThread);
        try {
            _MF_RUNUNITTHREAD = Control.ProgramEnter(this);

            _MF_INITDAT_000000A9(out _MF_LCDATA);

            _MF_LCDATA._MF_ADDR_PARM_2 = _ADDR_LILIAN_6.Bytes;
            _MF_LCDATA._MF_ADDO_PARM_2 = _ADDR_LILIAN_6.Index;
            _MF_LCDATA._MF_LINK_FC = _ADDR_FC_6.Bytes;
            _MF_LCDATA._MF_LNKO_FC = _ADDR_FC_6.Index;
            _MF_LCDATA._MF_VALUE_PARM_3 = seconds;
            // The bool result is not used; returnCode carries the outcome.
            _MF_PERFORM_169_4(ref _MF_LCDATA);
        }
        finally
        {
            Control.ProgramExit(_MF_RUNUNITTHREAD);
        }
        // Runs only on normal completion; if a step throws, the caller's seconds stays unchanged.
        seconds = _MF_LCDATA._MF_VALUE_PARM_3;

        return returnCode;
    }
	
#endregion

#region Support Methods

  [System.Runtime.CompilerServices.SpecialName]
  private bool IsSecondByte232(byte[] _MF_ADDR, int _MF_ADDO) {
    return _MF_ADDR[_MF_ADDO + 1] == 232;
  }  
  [System.Runtime.CompilerServices.SpecialName]
  private bool parentisascii_000040C0() {
    return 1 == parentAscii;
  }
  [System.Runtime.CompilerServices.SpecialName]
  private void _MF_INITDAT_000000A9(out _MF_LCTYPE_1 _MF_LCDATA) {
	  _MF_LCDATA = new _MF_LCTYPE_1();

    if (_MF_FIRST_TIME_1 == 0)
    {
      _MF_FIRST_TIME_1 = 1;
      workFlag1 = 0;
      workFlag2 = 0;
      workInt = 0;
      workLong = 0;
      resultId = 0;
      codesetFlag = 0;
      parentAscii = 0;
      returnCode = 0;
    } // End if
      {
        // The external block is bound on every call, unlike the instance fields above.
        Reference _MF_NTYPE_1 = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
        _MF_LCDATA._ADDR_LE = _MF_NTYPE_1.Bytes;
        _MF_LCDATA._ADDO_LE = _MF_NTYPE_1.Index;
      }
  } // End initialized data
  
   /// <summary>
   /// Clearing the flag makes the next call reset every working field and returnCode.
   /// </summary>
   public void _MF_CANCEL() {
    if (_MF_FIRST_TIME_1 != 0)
    {
      _MF_FIRST_TIME_1 = 0;
    } // End if
  }
  
  public CEEGMT() {
      _MF_FIRST_TIME_1 = 0;
      // Holds 120 bytes: offset 0 can hold the fallback feedback code and 112 to 115 stage the
      // CODESET literal.
      _MF_WSBLOCK = new byte[120];
  }

#endregion

}
